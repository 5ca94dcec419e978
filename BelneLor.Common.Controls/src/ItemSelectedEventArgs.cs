/*
 * Calls an item-selected handler, when one is attached, passing a ListItemEventArgs from the
 * static _oGlobal holder set to the item and subitem. A lock on _oGlobal serializes the calls.
 */
using System;

namespace BelneLor.Common.Controls
{
	internal class ItemSelectedEventArgs
	{
		// Global EventArgs class (performance only)
		static Collections.SingleValueStack _oGlobal = new Collections.SingleValueStack(typeof(ListItemEventArgs));

		public static void Invoke(ItemSelectedEventHandler itemSelected, object sender, int item, int subItem)
		{
			if (itemSelected != null)
			{
				lock (_oGlobal)
				{
					_oGlobal++;
					ListItemEventArgs e = (ListItemEventArgs) _oGlobal.Value;
					e.Item = item;
					e.SubItem = subItem;
					itemSelected(sender, e);
					_oGlobal--;
				}
			}
		}
	}
}
