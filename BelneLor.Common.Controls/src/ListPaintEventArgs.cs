/*
 * Hands the graphics, bounds and subitem of one cell to a paint handler. Font, brushes, string
 * format and the selection and focus flags are read through to the ListPaintSubItem. Invoke fills
 * an args object from the static _oGlobal holder under a lock and returns the handler's Cancel, or
 * false with no handler. It clears the references afterwards.
 */
using System;
using System.Drawing;
using System.ComponentModel;

namespace BelneLor.Common.Controls
{
	public class ListPaintEventArgs : CancelEventArgs
	{
		private System.Drawing.Graphics _g;
		private Rectangle _oBounds;
		private ListSubItem _oSubItem;
		private ListPaintSubItem _oPaintSubItem;

		public ListPaintEventArgs()
		{
		}

		internal ListPaintEventArgs(System.Drawing.Graphics g, Rectangle bounds, ListSubItem subItem, ListPaintSubItem paintSubItem) : base(false)
		{
			_g = g;
			_oBounds = bounds;
			_oSubItem = subItem;
			_oPaintSubItem = paintSubItem;
		}

		#region Graphics

		public Graphics Graphics
		{
			get
			{
				return _g;
			}
		}

		#endregion

		#region Bounds

		public Rectangle Bounds
		{
			get
			{
				return _oBounds;
			}
		}

		#endregion

		#region SubItem

		public ListSubItem SubItem
		{
			get
			{
				return _oSubItem;
			}
		}

		#endregion

		#region StringFormat

		public StringFormat StringFormat
		{
			get
			{
				// Like the other read-through properties, this one is usable only while a
				// ListPaintSubItem is set, that is, during the handler call, because Invoke clears
				// it afterwards.
				return _oPaintSubItem.StringFormat;
			}
		}

		#endregion

		#region Font

		public Font Font
		{
			get
			{
				return _oPaintSubItem.Font;
			}
		}

		#endregion

		#region Back/ForeBrush

		public System.Drawing.Brush BackBrush
		{
			get
			{
				return _oPaintSubItem.BackBrush;
			}
		}

		public System.Drawing.Brush ForeBrush
		{
			get
			{
				return _oPaintSubItem.ForeBrush;
			}
		}

		#endregion

		#region CanShowSelected

		public bool CanShowSelected
		{
			get
			{
				return _oPaintSubItem.CanShowSelected;
			}
		}

		#endregion
	
		#region IsSelected

		public bool IsSelected
		{
			get
			{
				return _oPaintSubItem.IsSelected;
			}
		}

		#endregion

		#region IsFocused

		public bool IsFocused
		{
			get
			{
				return _oPaintSubItem.IsFocused;
			}
		}

		#endregion

		// Global EventArgs class (performance only)
		static Collections.SingleValueStack _oGlobal = new Collections.SingleValueStack(typeof(ListPaintEventArgs));

		internal static bool Invoke(ListPaintEventHandler listPaint, object sender, Graphics g, Rectangle bounds, ListSubItem subItem, ListPaintSubItem paintSubItem)
		{
			if (listPaint == null)
			{
				return false;
			}

			lock (_oGlobal)
			{
				_oGlobal++;
				ListPaintEventArgs e = (ListPaintEventArgs) _oGlobal.Value;
				e._g = g;
				e._oBounds = bounds;
				e._oSubItem = subItem;
				e._oPaintSubItem = paintSubItem;
				e.Cancel = false;
				listPaint(sender, e);
				bool cancel = e.Cancel;
				// The Graphics and subitem references are dropped once the handler returns, so the
				// args object does not keep them between paints.
				e._g = null;
				e._oSubItem = null;
				e._oPaintSubItem = null;
				_oGlobal--;
				return cancel;
			}
		}
	}
}
