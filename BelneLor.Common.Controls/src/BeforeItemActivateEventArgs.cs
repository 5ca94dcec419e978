/*
 * Raises a before-item-activate handler with a ListItemCancelEventArgs taken from the static
 * _oGlobal holder. It fills Item and SubItem, resets Cancel and returns the handler's Cancel. With
 * no handler it returns false.
 */
using System;

namespace BelneLor.Common.Controls
{
	internal class BeforeItemActivateEventArgs
	{
		// Global EventArgs class (performance only)
		static Collections.SingleValueStack _oGlobal = new Collections.SingleValueStack(typeof(ListItemCancelEventArgs));

		public static bool Invoke(BeforeItemActivateEventHandler beforeItemActivate, object sender, int item, int subItem)
		{
			if (beforeItemActivate == null)
			{
				return false;
			}

			lock (_oGlobal)
			{
				_oGlobal++;
				ListItemCancelEventArgs e = (ListItemCancelEventArgs) _oGlobal.Value;
				e.Item = item;
				e.SubItem = subItem;
				e.Cancel = false;
				beforeItemActivate(sender, e);
				bool cancel = e.Cancel;
				_oGlobal--;
				return cancel;
			}
		}
	}
}
