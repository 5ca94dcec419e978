/*
 * Carries the item and subitem indices of a cancelable list event, starting with Cancel false. The
 * settable Item and SubItem let the Invoke helpers refill args objects taken from their _oGlobal
 * holders.
 */
using System.ComponentModel;

namespace BelneLor.Common.Controls
{
	public class ListItemCancelEventArgs : CancelEventArgs
	{
		private int _iItem;
		private int _iSubItem;

		public ListItemCancelEventArgs() : base(false)
		{
		}

		internal ListItemCancelEventArgs(int item, int subItem) : base(false)
		{
			_iItem = item;
			_iSubItem = subItem;
		}

		#region Item

		public int Item
		{
			get
			{
				return _iItem;
			}
			set
			{
				_iItem = value;
			}
		}

		#endregion

		#region SubItem

		public int SubItem
		{
			get
			{
				return _iSubItem;
			}
			set
			{
				_iSubItem = value;
			}
		}

		#endregion
	}
}
