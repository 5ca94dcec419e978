/*
 * Carries the ListItem of an item-update event. Invoke raises the handler with an args object from
 * the static _oGlobal holder, under a lock, and fills its item field directly, because Item has no
 * setter.
 */
using System;

namespace BelneLor.Common.Controls
{
	public class ItemUpdateEventArgs : EventArgs
	{
		private ListItem _oItem;

		/// <summary>
		/// Creates
		/// </summary>
		public ItemUpdateEventArgs()
		{
		}

		/// <summary>
		/// Creates
		/// </summary>
		internal ItemUpdateEventArgs(ListItem item)
		{
			_oItem = item;
		}


		#region Item

		/// <summary>
		/// Gets
		/// </summary>
		public ListItem Item
		{
			get
			{
				return _oItem;
			}
		}

		#endregion

		// Global EventArgs class (performance only)
		static Collections.SingleValueStack _oGlobal = new Collections.SingleValueStack(typeof(ItemUpdateEventArgs));

		internal static void Invoke(ItemUpdateEventHandler itemUpdate, object sender, ListItem item)
		{
			if (itemUpdate != null)
			{
				lock (_oGlobal)
				{
					_oGlobal++;
					ItemUpdateEventArgs e = (ItemUpdateEventArgs) _oGlobal.Value;
					e._oItem = item;
					itemUpdate(sender, e);
					// The item is cleared once the handler returns, so the args object no longer
					// refers to the ListItem between raises.
					e._oItem = null;
					_oGlobal--;
				}
			}
		}
	}
}
