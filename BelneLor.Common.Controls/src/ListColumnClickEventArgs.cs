using System;

namespace BelneLor.Common.Controls
{
	/// <summary>
	/// Provides data for a List.ColumnClick event.
	/// </summary>
	public class ListColumnClickEventArgs : EventArgs
	{
		private int _iColumn;

		// Global EventArgs class (performance only)
		static Collections.SingleValueStack _oGlobal = new Collections.SingleValueStack(typeof(ListColumnClickEventArgs));

		/// <summary>
		/// Creates a new instance of this class.
		/// </summary>
		public ListColumnClickEventArgs()
		{
		}

		internal ListColumnClickEventArgs(int column)
		{
			_iColumn = column;
		}


		#region Column

		/// <summary>
		/// Gets the column index of the clicked column.
		/// </summary>
		public int Column
		{
			get
			{
				return _iColumn;
			}
		}

		#endregion

		/// <summary>
		/// Column has no public setter, so the shared instance is refilled through the private
		/// field. The public constructor leaves Column at 0.
		/// </summary>
		internal static void Invoke(ColumnClickEventHandler columnClick, object sender, int column)
		{
			if (columnClick != null)
			{
				lock (_oGlobal)
				{
					_oGlobal++;
					ListColumnClickEventArgs e = (ListColumnClickEventArgs) _oGlobal.Value;
					e._iColumn = column;
					columnClick(sender, e);
					_oGlobal--;
				}
			}
		}
	}
}
