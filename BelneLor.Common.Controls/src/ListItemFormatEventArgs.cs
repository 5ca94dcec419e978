/*
 * Lets a handler supply a formatted value for a list cell. Invoke fills an args object from the
 * static _oGlobal holder with the value, the desired type and the item and subitem, under a lock,
 * and then calls the handler. The handler signals that it produced a value by setting Value and
 * Cancel.
 */
using System;
using System.ComponentModel;

namespace BelneLor.Common.Controls
{
	public class ListItemFormatEventArgs : CancelEventArgs
	{
		private int _iItem;
		private int _iSubItem;
		private object _oValue;
		private Type _oDesiredType;

		// Global EventArgs class (performance only)
		static Collections.SingleValueStack _oGlobal = new Collections.SingleValueStack(typeof(ListItemFormatEventArgs));

		public ListItemFormatEventArgs() : base(false)
		{
		}

		internal ListItemFormatEventArgs(object value, System.Type desiredType, int item, int subItem) : base(false)
		{
			_iItem = item;
			_iSubItem = subItem;
			_oValue = value;
			_oDesiredType = desiredType;
		}

		#region Item

		public int Item
		{
			get
			{
				return _iItem;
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
		}

		#endregion
		#region Type

		public Type DesiredType
		{
			get
			{
				return _oDesiredType;
			}
		}

		#endregion

		#region Value

		public object Value
		{
			get
			{
				return _oValue;
			}
			set
			{
				_oValue = value;
			}
		}

		#endregion

		internal static bool Invoke(ListItemFormatEventHandler format, object sender, ref object value, Type desiredType, int item, int subItem)
		{
			if (format == null)
			{
				return false;
			}

			lock (_oGlobal)
			{
				_oGlobal++;
				ListItemFormatEventArgs e = (ListItemFormatEventArgs) _oGlobal.Value;
				e._oDesiredType = desiredType;
				e._oValue = value;
				e._iItem = item;
				e._iSubItem = subItem;
				e.Cancel = false;
				format(sender, e);
				bool cancel = e.Cancel;
				// Only a cancelled event writes Value back to the caller. For example, a handler
				// that sets Value to "1.5 kg" and Cancel to true returns true with value replaced,
				// while one that leaves Cancel false keeps the caller's value.
				if (cancel)
				{
					value = e.Value;
				}
				// The value is cleared so the args object does not keep the formatted value after
				// the call.
				e._oValue = null;
				_oGlobal--;
				return cancel;
			}
		}
	}
}
