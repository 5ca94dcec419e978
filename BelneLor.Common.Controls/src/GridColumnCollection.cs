/*
 * Typed GridColumn list over ListColumnCollection, adding bulk replacement and create-and-add.
 */
namespace BelneLor.Common.Controls
{
	[System.ComponentModel.DefaultProperty("Item")]
	public class GridColumnCollection : ListColumnCollection
	{
		public GridColumnCollection()
		{
		}
		/// <summary>
		/// Replaces every existing column, batching the changes between BeginUpdate and EndUpdate.
		/// </summary>
		public void AddRange(GridColumn[] columns)
		{
			base.BeginUpdate();
			Clear();
			foreach(GridColumn col in columns)
				Add(col);
			base.EndUpdate();
		}
		public int Add(GridColumn column)
		{
			return base.Add(column);
		}
		public object AddNew()
		{
			GridColumn oColumn = new GridColumn();
			Add(oColumn);
			return oColumn;
		}
		public new GridColumn this[int index]
		{
			get {return (GridColumn) base[index];}
		}
	}
}
