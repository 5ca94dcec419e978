/*
 * Paints a list's visible rows into one Graphics. ListPaint.Paint clips to ClippedBounds, clears
 * it to the list's BackColor, and then does one of two things: it shows EmptyText, or it hands
 * each row index in range to a new ListPaintItem. Each ListPaintItem fills its row background and
 * creates a ListPaintSubItem for each shown cell. It then draws the horizontal grid line and the
 * focus rectangle. Each cell is first offered to the list's OwnerDrawInternal, and when that
 * returns true nothing else is drawn for the cell. The caller's clip is restored once all rows are
 * done.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelneLor.Common.Controls
{
	/// <summary>
	/// Paints a range of a list's items onto one Graphics: each item's background (selected,
	/// alternate or plain), then each visible sub item's check box, tree indent, image and text,
	/// then the grid lines. Owner-drawn sub items are left to the list's OwnerDraw handlers. With
	/// no items the list's EmptyText is shown.
	/// </summary>
	public class ListPaint : IDisposable
	{
		private List _oList;
		private Graphics _oGraphics;
		private ThemeSupport _oTheme;
		private Rectangle _oBounds;
		private Rectangle _oClippedBounds;

		public ListPaint(List list, Graphics graphics)
		{
			_oList = list;
			_oGraphics = graphics;
		}

		public List List
		{
			get { return _oList; }
		}

		public Graphics Graphics
		{
			get { return _oGraphics; }
		}

		public ThemeSupport Theme
		{
			get { return _oTheme; }
			set { _oTheme = value; }
		}

		/// <summary>
		/// The area the items are laid out in, moved left by the horizontal scroll offset.
		/// </summary>
		public Rectangle Bounds
		{
			get { return _oBounds; }
			set { _oBounds = value; }
		}

		/// <summary>
		/// The visible part of the work area; nothing is drawn outside it.
		/// </summary>
		public Rectangle ClippedBounds
		{
			get { return _oClippedBounds; }
			set { _oClippedBounds = value; }
		}

		public void Paint(int topItem, int bottomItem)
		{
			// The caller's clip is saved before SetClip narrows it, and is put back at the end so
			// the Graphics is returned as it came.
			Region oldClip = _oGraphics.Clip;
			_oGraphics.SetClip(_oClippedBounds);
			using (SolidBrush back = new SolidBrush(_oList.BackColor))
			{
				_oGraphics.FillRectangle(back, _oClippedBounds);
			}

			// A negative index from the caller or an empty Items collection both lead to the empty
			// text instead of rows.
			if (topItem < 0 || bottomItem < 0 || _oList.Items.Count == 0)
			{
				PaintEmptyText();
			}
			else
			{
				// The loop also stops at Items.Count, so a bottomItem past the end is harmless:
				// topItem 5, bottomItem 20 and 12 items paint rows 5 to 11.
				for (int i = topItem; i <= bottomItem && i < _oList.Items.Count; i++)
				{
					// Each row gets its own ListPaintItem, so the lazily made selection brush
					// lives only for that row.
					ListPaintItem paintItem = new ListPaintItem(this);
					paintItem.ListItem = _oList.Items[i];
					paintItem.Paint(i);
				}
			}
			_oGraphics.Clip = oldClip;
		}

		private void PaintEmptyText()
		{
			Rectangle rect = _oClippedBounds;
			// Negative inflation shrinks the text area by the item borders on every side.
			rect.Inflate(-List.ITEM_X_BORDER, -List.ITEM_Y_BORDER);
			TextRenderer.DrawText(_oGraphics, _oList.EmptyText, _oList.Font, rect, SystemColors.GrayText,
				TextFormatFlags.HorizontalCenter | TextFormatFlags.Top | TextFormatFlags.WordBreak);
		}

		public void DrawCheckBox(Graphics g, int x, int y, ButtonState state, bool flat)
		{
			Size size = SystemInformation.MenuCheckSize;
			ControlPaint.DrawCheckBox(g, x, y, size.Width, size.Height, state | (flat ? ButtonState.Flat : ButtonState.Normal));
		}

		public void Dispose()
		{
			_oGraphics = null;
		}
	}

	/// <summary>
	/// Paints one list item: its background, its sub items and its grid lines.
	/// </summary>
	public class ListPaintItem
	{
		private ListPaint _oListPaint;
		private ListItem _oListItem;
		private Brush _oSelectedBackBrush;

		public ListPaintItem(ListPaint listPaint)
		{
			_oListPaint = listPaint;
		}

		public ListPaint ListPaint
		{
			get { return _oListPaint; }
		}

		public ListItem ListItem
		{
			get { return _oListItem; }
			set { _oListItem = value; }
		}

		public Brush SelectedBackBrush
		{
			get
			{
				// The brush is made on first use and then shared by the row background and by any
				// highlighted first cell of the same row.
				if (_oSelectedBackBrush == null)
				{
					_oSelectedBackBrush = new SolidBrush(_oListPaint.List.SelectedBackColor);
				}
				return _oSelectedBackBrush;
			}
		}

		/// <summary>
		/// True when the item shows as selected: selected and not hidden by a lost focus.
		/// </summary>
		public bool ShowSelected
		{
			get
			{
				List list = _oListPaint.List;
				// With HideSelection set, a selected item is highlighted only while the list has
				// focus.
				return _oListItem.Selected && (!list.HideSelection || list.Focused);
			}
		}

		internal void Paint(int index)
		{
			List list = _oListPaint.List;
			Graphics g = _oListPaint.Graphics;
			Rectangle itemRect = list.GetItemRect(index);
			// Rows that fall wholly outside the visible area are skipped before any drawing.
			if (!itemRect.IntersectsWith(_oListPaint.ClippedBounds))
			{
				return;
			}

			Color back = _oListItem.BackColor;
			// Rows are banded in runs of AlternateItems. With 2, indices 0 and 1 are plain, 2 and
			// 3 use AlternateBackColor, and 4 and 5 are plain again. A value of 0 turns banding
			// off and also keeps the division from running.
			if (list.AlternateItems > 0 && (index / list.AlternateItems) % 2 == 1)
			{
				back = list.AlternateBackColor;
			}
			// Only full-row selection fills the whole row here; otherwise the row gets its normal
			// color and the sub item painter highlights the first cell alone.
			if (ShowSelected && list.FullRowSelect)
			{
				g.FillRectangle(SelectedBackBrush, itemRect);
			}
			else
			{
				using (SolidBrush brush = new SolidBrush(back))
				{
					g.FillRectangle(brush, itemRect);
				}
			}

			// When the layout can show only the first sub item, at most one cell is painted;
			// Math.Min keeps a row with no sub items at zero.
			int count = list.LayoutHandler.CanOnlyShowFirstSubItem ? Math.Min(1, _oListItem.SubItems.Count) : _oListItem.SubItems.Count;
			for (int i = 0; i < count; i++)
			{
				ListSubItem subItem = _oListItem.SubItems[i];
				// A sub item beyond the last column is hidden only by its own Visible flag, since
				// there is no column to consult.
				if (!subItem.Visible || (i < list.Columns.Count && !list.Columns[i].Visible))
				{
					continue;
				}
				ListPaintSubItem paintSubItem = new ListPaintSubItem(this);
				paintSubItem.ListSubItem = subItem;
				paintSubItem.Paint(list.GetSubItemRect(index, i));
			}

			// The line sits on Bottom - 1 because Bottom is exclusive, so it stays inside this row
			// and is not overdrawn by the next.
			if ((list.ShowGridLines & GridLines.Horizontal) != 0)
			{
				using (Pen pen = new Pen(list.GridLineColor))
				{
					g.DrawLine(pen, itemRect.Left, itemRect.Bottom - 1, itemRect.Right, itemRect.Bottom - 1);
				}
			}

			// The focus rectangle comes after the cells so it is drawn on top of them.
			if (list.ShowFocus && list.Focused && list.FocusedItem == _oListItem)
			{
				ControlPaint.DrawFocusRectangle(g, itemRect);
			}
		}
	}

	/// <summary>
	/// Paints one sub item within its rectangle.
	/// </summary>
	public class ListPaintSubItem
	{
		private ListPaintItem _oListPaintItem;
		private ListSubItem _oListSubItem;
		private StringFormat _oStringFormat;

		public ListPaintSubItem(ListPaintItem listPaintItem)
		{
			_oListPaintItem = listPaintItem;
		}

		public ListPaintItem ListPaintItem
		{
			get { return _oListPaintItem; }
		}

		public Font Font
		{
			get { return _oListSubItem.Font; }
		}

		/// <summary>
		/// True when the sub item may show as selected: its row is selected whole or it is the
		/// first cell.
		/// </summary>
		public bool CanShowSelected
		{
			get { return _oListPaintItem.ListPaint.List.FullRowSelect || _oListSubItem.Index == 0 || _oListSubItem.Selected; }
		}

		public bool IsSelected
		{
			get { return _oListPaintItem.ShowSelected && CanShowSelected; }
		}

		public bool IsFocused
		{
			get { return _oListPaintItem.ListPaint.List.FocusedSubItem == _oListSubItem; }
		}

		public Brush BackBrush
		{
			get { return IsSelected ? _oListPaintItem.SelectedBackBrush : new SolidBrush(_oListSubItem.BackColor); }
		}

		public Brush ForeBrush
		{
			get { return new SolidBrush(IsSelected ? _oListPaintItem.ListPaint.List.SelectedForeColor : _oListSubItem.ForeColor); }
		}

		public ListSubItem ListSubItem
		{
			get { return _oListSubItem; }
			set
			{
				_oListSubItem = value;
				// The cached format is dropped so the next read rebuilds it from the new sub
				// item's Alignment.
				_oStringFormat = null;
			}
		}

		/// <summary>
		/// Lays the text out on one line, aligned as the sub item's Alignment says, with an
		/// ellipsis where it does not fit.
		/// </summary>
		public StringFormat StringFormat
		{
			get
			{
				if (_oStringFormat == null)
				{
					_oStringFormat = new StringFormat(StringFormatFlags.NoWrap);
					_oStringFormat.Trimming = StringTrimming.EllipsisCharacter;
					ContentAlignment alignment = _oListSubItem.Alignment;
					// The horizontal part of ContentAlignment maps Right to Far, Center to Center
					// and Left to Near; the vertical part maps Top to Near, Bottom to Far and
					// Middle to Center. MiddleRight thus gives Far and Center.
					_oStringFormat.Alignment = IsAny(alignment, ContentAlignment.TopRight, ContentAlignment.MiddleRight, ContentAlignment.BottomRight) ? StringAlignment.Far
						: IsAny(alignment, ContentAlignment.TopCenter, ContentAlignment.MiddleCenter, ContentAlignment.BottomCenter) ? StringAlignment.Center
						: StringAlignment.Near;
					_oStringFormat.LineAlignment = IsAny(alignment, ContentAlignment.TopLeft, ContentAlignment.TopCenter, ContentAlignment.TopRight) ? StringAlignment.Near
						: IsAny(alignment, ContentAlignment.BottomLeft, ContentAlignment.BottomCenter, ContentAlignment.BottomRight) ? StringAlignment.Far
						: StringAlignment.Center;
				}
				return _oStringFormat;
			}
		}

		private static bool IsAny(ContentAlignment value, params ContentAlignment[] alignments)
		{
			return Array.IndexOf(alignments, value) != -1;
		}

		/// <summary>
		/// Moves a rectangle of the given size to where the sub item's alignment puts it within
		/// rect.
		/// </summary>
		public void AdjustRectForAlignment(ref Rectangle rect, int width, int height)
		{
			// Example: rect X 10, Width 100, a 16 wide box and Center alignment give x = 10 + (100
			// - 16) / 2 = 52.
			StringFormat format = StringFormat;
			int x = rect.X;
			int y = rect.Y;
			if (format.Alignment == StringAlignment.Far)
				x = rect.Right - width;
			else if (format.Alignment == StringAlignment.Center)
				x = rect.X + (rect.Width - width) / 2;
			if (format.LineAlignment == StringAlignment.Far)
				y = rect.Bottom - height;
			else if (format.LineAlignment == StringAlignment.Center)
				y = rect.Y + (rect.Height - height) / 2;
			rect.Location = new Point(x, y);
		}

		internal void Paint(Rectangle rect)
		{
			ListPaint listPaint = _oListPaintItem.ListPaint;
			List list = listPaint.List;
			Graphics g = listPaint.Graphics;
			ListItem item = _oListPaintItem.ListItem;
			// Unlike IsSelected, this test looks only at FullRowSelect and the first column, not
			// at the sub item's own Selected flag.
			bool selected = _oListPaintItem.ShowSelected && (list.FullRowSelect || _oListSubItem.Index == 0);

			// When the owner-draw handler reports that it drew the cell, this method paints
			// nothing more for it.
			if (list.OwnerDrawInternal(g, rect, _oListSubItem, this))
			{
				return;
			}

			// Under full-row selection the row fill has already been painted, so only the first
			// cell of a non-full-row selection needs its own highlight. An unselected cell is
			// filled only when its color differs from the row's and is not Transparent.
			if (selected && !list.FullRowSelect)
			{
				g.FillRectangle(_oListPaintItem.SelectedBackBrush, rect);
			}
			else if (!selected && _oListSubItem.BackColor != item.BackColor && _oListSubItem.BackColor != Color.Transparent)
			{
				using (SolidBrush brush = new SolidBrush(_oListSubItem.BackColor))
				{
					g.FillRectangle(brush, rect);
				}
			}

			// This adds horizontal padding only; the height stays the row's.
			rect.Inflate(-List.ITEM_X_BORDER, 0);
			if (_oListSubItem.Index == 0)
			{
				if (list.ShowAsTreeViewInternal)
				{
					// Example: level 2 puts the 9 by 9 expander box at 2 * TREEVIEW_INDENT_WIDTH +
					// 4, centred vertically. A minus is always drawn, and the vertical stroke
					// turns it into a plus while collapsed. One more indent width is then reserved
					// for the box, so the content starts at 3 * TREEVIEW_INDENT_WIDTH.
					int indent = item.IndentationLevel * List.TREEVIEW_INDENT_WIDTH;
					if (item.HasChildren)
					{
						Rectangle box = new Rectangle(rect.Left + indent + 4, rect.Top + (rect.Height - 9) / 2, 9, 9);
						g.FillRectangle(SystemBrushes.Window, box);
						g.DrawRectangle(SystemPens.ControlDark, box);
						g.DrawLine(SystemPens.ControlText, box.Left + 2, box.Top + 4, box.Right - 2, box.Top + 4);
						if (!item.Expanded)
						{
							g.DrawLine(SystemPens.ControlText, box.Left + 4, box.Top + 2, box.Left + 4, box.Bottom - 2);
						}
					}
					indent += List.TREEVIEW_INDENT_WIDTH;
					rect.X += indent;
					rect.Width -= indent;
				}
				if (list.ShowCheckBoxes)
				{
					Size size = SystemInformation.MenuCheckSize;
					// The check box is centred vertically, and the content area shrinks by its
					// width plus a 2 pixel gap.
					listPaint.DrawCheckBox(g, rect.Left, rect.Top + (rect.Height - size.Height) / 2, item.Checked ? ButtonState.Checked : ButtonState.Normal, true);
					rect.X += size.Width + 2;
					rect.Width -= size.Width + 2;
				}
			}

			ImageList images = list.ImageList;
			int imageIndex = _oListSubItem.ImageIndex;
			// An image is drawn only for an index inside the list's images and only when the
			// remaining width is more than the image width.
			if (images != null && imageIndex >= 0 && imageIndex < images.Images.Count && rect.Width > images.ImageSize.Width)
			{
				int imageX = _oListSubItem.ImageAlignment == ImageAlignment.Right ? rect.Right - images.ImageSize.Width : rect.Left;
				images.Draw(g, imageX, rect.Top + (rect.Height - images.ImageSize.Height) / 2, imageIndex);
				// A right-aligned image leaves X in place and only narrows the rect, so the text
				// ends before the image.
				if (_oListSubItem.ImageAlignment != ImageAlignment.Right)
				{
					rect.X += images.ImageSize.Width + 2;
				}
				rect.Width -= images.ImageSize.Width + 2;
			}

			Color fore = selected ? list.SelectedForeColor : _oListSubItem.ForeColor;
			using (SolidBrush brush = new SolidBrush(fore))
			{
				g.DrawString(_oListSubItem.Text, _oListSubItem.Font, brush, rect, StringFormat);
			}

			if ((list.ShowGridLines & GridLines.Vertical) != 0)
			{
				using (Pen pen = new Pen(list.GridLineColor))
				{
					// This adds back the ITEM_X_BORDER removed by the Inflate and steps back one
					// pixel because Right is exclusive.
					int right = rect.Right + List.ITEM_X_BORDER - 1;
					g.DrawLine(pen, right, rect.Top, right, rect.Bottom);
				}
			}
		}
	}
}
