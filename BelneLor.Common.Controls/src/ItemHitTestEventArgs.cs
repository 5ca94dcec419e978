/*
 * Carries an item index and header hit-test flags to a handler, which can set Cancel to veto how
 * that hit is treated.
 */
using System.ComponentModel;
using BelneLor.Common.Collections;
using BelneLor.Common.Interop.ComCtl.Header;

namespace BelneLor.Common.Controls
{
	public class ItemHitTestEventArgs : CancelEventArgs
	{
		public ItemHitTestEventArgs()
		{
		}

		public ItemHitTestEventArgs(
			int item,
			HITTEST hitTest) :
			base(false)
		{
			_iItem = item;
			_oHitTest = hitTest;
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

		public HITTEST HitTest
		{
			get
			{ 
				return (_oHitTest);
			}

			set
			{ 
				_oHitTest = value;
			}
		}

		public static bool Invoke(
			ItemHitTestEventHandler itemHitTest,
			object sender,
			int item,
			HITTEST hitTest)
		{
			bool cancel = false;

			if (itemHitTest != null)
			{
				lock (_oGlobal)
				{
					// Invoke raises the event only when a handler is attached, and returns false
					// otherwise. Under the lock it raises the stack level and fills Item and
					// HitTest into the args read from Value. It clears Cancel, calls the handler,
					// keeps the final Cancel value and then lowers the level again.
					_oGlobal++;
					ItemHitTestEventArgs e = (ItemHitTestEventArgs)_oGlobal.Value;
					e._iItem = item;
					e._oHitTest = hitTest;
					e.Cancel = false;
					itemHitTest(sender, e);
					// Cancel is read before the decrement, while e is still the args the handler
					// saw.
					cancel = e.Cancel;
					_oGlobal--;
				}
			}

			return (cancel);
		}

		private int _iItem;
		private HITTEST _oHitTest;
		private static SingleValueStack _oGlobal = 
			new SingleValueStack(typeof(ItemHitTestEventArgs));
	}
}
