/*
 * Carries an item index to a handler that can cancel. Invoke does nothing and returns false when
 * no handler is attached. Otherwise it fills an args object read from a static SingleValueStack
 * and calls the handler while holding a lock. It then returns the final Cancel value.
 */
using System.ComponentModel;
using BelneLor.Common.Collections;

namespace BelneLor.Common.Controls
{
	public class ItemCancelEventArgs : CancelEventArgs
	{
		public ItemCancelEventArgs()
		{
		}

		public ItemCancelEventArgs(
			int item) :
			base(false)
		{
			_iItem = item;
		}

		public int Item
		{
			get
			{ 
				return (_iItem);
			}

			set
			{ 
				_iItem = value;
			}
		}

		public static bool Invoke(
			ItemCancelEventHandler itemEvent,
			object sender,
			int item)
		{
			bool cancel = false;

			if (itemEvent != null)
			{
				lock (_oGlobal)
				{
					// The increment before reading Value and the decrement after the handler
					// returns must stay paired. If the handler throws, the decrement is skipped.
					_oGlobal++;
					ItemCancelEventArgs e = (ItemCancelEventArgs)_oGlobal.Value;
					e._iItem = item;
					// Cancel is reset to false before each raise, so handlers start from the same
					// default every time.
					e.Cancel = false;
					itemEvent(sender, e);
					cancel = e.Cancel;
					_oGlobal--;
				}
			}

			return (cancel);
		}

		private int _iItem;
		private static SingleValueStack _oGlobal = 
			new SingleValueStack(typeof(ItemCancelEventArgs));
	}
}
