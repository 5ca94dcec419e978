/*
 * Calls a guide-click handler, if one is attached, with a ListItemEventArgs from the static
 * _oGlobal holder filled with item and subitem. Calls are serialized by locking _oGlobal.
 */
using System;

namespace BelneLor.Common.Controls
{
	internal class GuideClickedEventArgs
	{
		// Global EventArgs class (performance only)
		static Collections.SingleValueStack _oGlobal = new Collections.SingleValueStack(typeof(ListItemEventArgs));

		public static void Invoke(GuideClickEventHandler guideClicked, object sender, int item, int subItem)
		{
			if (guideClicked != null)
			{
				lock (_oGlobal)
				{
					_oGlobal++;
					ListItemEventArgs e = (ListItemEventArgs) _oGlobal.Value;
					e.Item = item;
					e.SubItem = subItem;
					guideClicked(sender, e);
					_oGlobal--;
				}
			}
		}
	}
}
