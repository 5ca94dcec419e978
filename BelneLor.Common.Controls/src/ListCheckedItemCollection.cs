namespace BelneLor.Common.Controls
{
	/// <summary>
	/// The checked items of a list, kept in item order like the selected items.
	/// </summary>
	public class ListCheckedItemCollection : ListSelectedItemCollection
	{
		public ListCheckedItemCollection(List list) : base(list)
		{
		}
	}
}
