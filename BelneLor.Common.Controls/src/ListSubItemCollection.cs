using System.ComponentModel;
using BelneLor.Common.Collections;

namespace BelneLor.Common.Controls
{
	/// <summary>
	/// The sub items of a list item, one per column, in column order.
	/// </summary>
	[DefaultProperty("Item")]
	public class ListSubItemCollection : BindingArrayList
	{
		public int Add(ListSubItem subItem)
		{
			return base.Add(subItem);
		}

		public void AddRange(ListSubItem[] subItems)
		{
			BeginUpdate();
			foreach (ListSubItem subItem in subItems)
			{
				Add(subItem);
			}
			EndUpdate();
		}

		public new ListSubItem this[int index]
		{
			get { return (ListSubItem) base[index]; }
			set { base[index] = value; }
		}
	}
}
