/*
 * Carries an item index to a plain event handler. When a handler is attached, Invoke takes an args
 * object from a static SingleValueStack under a lock, fills in the item and calls the handler. It
 * then decrements the stack level again.
 */
using System;
using BelneLor.Common.Collections;

namespace BelneLor.Common.Controls
{
	public class ItemEventArgs : EventArgs
	{
		public ItemEventArgs()
		{
		}

		public ItemEventArgs(int item)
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

		public static void Invoke(
			ItemEventHandler itemEvent,
			object sender,
			int item)
		{
			if (itemEvent != null)
			{
				lock (_oGlobal)
				{
					_oGlobal++;
					ItemEventArgs e = (ItemEventArgs)_oGlobal.Value;
					e._iItem = item;
					itemEvent(sender, e);
					_oGlobal--;
				}
			}
		}

		private int _iItem;
		private static SingleValueStack _oGlobal = 
			new SingleValueStack(typeof(ItemEventArgs));
	}
}
