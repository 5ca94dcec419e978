/*
 * Carries the item and subitem indices of a list event that cannot be cancelled. The public
 * setters let the Invoke helpers refill an args object taken from their _oGlobal holder before
 * each raise.
 */
using System;

namespace BelneLor.Common.Controls
{
	public class ListItemEventArgs : EventArgs
	{
		private int _iItem;
		private int _iSubItem;

		public ListItemEventArgs()
		{
		}

		internal ListItemEventArgs(int item, int subItem)
		{
			_iItem = item;
			_iSubItem = subItem;
		}

		#region Item

		/// <summary>
		/// Specifies the item index.
		/// </summary>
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

		/// <summary>
		/// Specifies the subitem index.
		/// </summary>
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
