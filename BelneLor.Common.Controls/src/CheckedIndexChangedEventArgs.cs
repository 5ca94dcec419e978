/*
 * Calls a checked-index-changed handler, if one is attached, with a ListItemEventArgs from the
 * static _oGlobal holder filled with the item and subitem indices. The lock on _oGlobal lets only
 * one thread raise at a time.
 */
using System;

namespace BelneLor.Common.Controls
{
	internal class CheckedIndexChangedEventArgs
	{
		// Global EventArgs class (performance only)
		static Collections.SingleValueStack _oGlobal = new Collections.SingleValueStack(typeof(ListItemEventArgs));

		public static void Invoke(CheckedIndexChangedEventHandler checkedIndexChanged, object sender, int item, int subItem)
		{
			if (checkedIndexChanged != null)
			{
				lock (_oGlobal)
				{
					_oGlobal++;
					ListItemEventArgs e = (ListItemEventArgs) _oGlobal.Value;
					e.Item = item;
					e.SubItem = subItem;
					checkedIndexChanged(sender, e);
					_oGlobal--;
				}
			}
		}
	}
}
