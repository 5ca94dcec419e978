/*
 * Draws a header control whose items run from top to bottom, using each HeaderItem's Width as its
 * height. It handles the mouse itself for highlighting, clicking and resizing items by dragging
 * their dividers. PaintHeader, GetItemRect and HitTest all walk Items the same way: visible items
 * are stacked from y = 0, and hidden ones still count in the index. OnMouseMove hit-tests the
 * pointer and records the highlighted item and the divider under it. OnMouseDown then starts a
 * click or a resize from that state, and OnMouseUp ends it. Themed drawing goes through
 * ThemeSupport, with plain 3D borders as the fallback.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelneLor.Common.Interop;
using BelneLor.Common.Interop.ComCtl.Header;

namespace BelneLor.Common.Controls
{
	[ToolboxBitmap(typeof(VHeader), "Header.VHeader.bmp")]
	public class VHeader : Header
	{
		private enum HeaderItemState
		{
			Normal,
			Highlighted,
			Pressed
		}

		/// <summary>
		/// Pixels at the top and bottom of an item that count as a divider in HitTest. During a
		/// drag, the highlight area also reaches this far below the item.
		/// </summary>
		private const int TRACKING_BORDER = 5;
		private ThemeSupport _oTheme;
		/// <summary>
		/// The item fields hold list positions in Items, hidden items included, and use -1 for
		/// "none".
		/// </summary>
		private int _iHighlightedItem;
		private int _iTrackingItem;
		private bool _bIsTracking;
		/// <summary>
		/// The y of the XOR tracking line now on screen, or -1 when none is drawn.
		/// </summary>
		private int _iLastTrackingPos;
		private int _iClickedItem;
		private Container components = null;

		public VHeader()
		{
			InitializeComponent();

			Init();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) 
			{
				DisposeTheme();

				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.Name = "VHeader";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.VHeader_Paint);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}

		private void Init()
		{
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.UserMouse, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.Selectable, false);

			// The initial width is the caption height less the top and bottom border sizes.
			Width = SystemInformation.CaptionHeight - 
				(SystemInformation.BorderSize.Height * 2);

			_iHighlightedItem = -1;
			_iTrackingItem = -1;
			_bIsTracking = false;
			_iLastTrackingPos = -1;
			_iClickedItem = -1;
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);

			InitTheme(false);
		}

		private void DisposeTheme()
		{
			if (_oTheme != null)
			{
				_oTheme.Dispose();
				_oTheme = null;
			}
		}

		private void InitTheme(bool themeChanged)
		{
			ThemeSupport.SetWindowTheme(this, null);

			// On a theme change the old theme object is disposed, so a new one is created below
			// for the new theme.
			if (themeChanged)
			{
				DisposeTheme();
			}

			if (ThemeSupport.IsThemed)
			{
				if (_oTheme == null)
				{
					_oTheme = new ThemeSupport(this, "Header");
				}
			}
			else
			{
				DisposeTheme();
			}
		}

		private Rectangle GetWorkArea()
		{
			// The rectangle has zero height; each caller sets the height per item and offsets it
			// downward.
			return (new Rectangle(0, 0, Width, 0));
		}

		private void PaintHeader(Graphics g)
		{
			Rectangle item = GetWorkArea();
			int index = 0;

			// Example: widths 20, 15 (hidden) and 30 give rects at top 0 with height 20 and at top
			// 20 with height 30. The second of these is index 2, so it is compared with
			// _iClickedItem and _iHighlightedItem by its list position.
			foreach (HeaderItem hdItem in Items)
			{
				if (hdItem.Visible)
				{
					item.Size = new Size(item.Size.Width, hdItem.Width);

					HeaderItemState state = HeaderItemState.Normal;

					if (index == _iClickedItem)
					{
						state = HeaderItemState.Pressed;
					}
					else if (index == _iHighlightedItem)
					{
						state = HeaderItemState.Highlighted;
					}

					PaintHeaderItem(g, item, hdItem, state);
					item.Offset(0, hdItem.Width);
				}

				index++;
			}

			// Space left below the last item is filled with a blank item. Its height runs a 3D
			// border width past the client bottom, so its bottom edge falls outside the control.
			if (item.Top < ClientSize.Height)
			{
				item.Size = new Size(item.Size.Width,
					ClientSize.Height - item.Top + SystemInformation.Border3DSize.Width);
				PaintHeaderItem(g, item, null, HeaderItemState.Normal);
			}
		}

		private void PaintHeaderItem(
			Graphics g,
			Rectangle rect,
			HeaderItem item,
			HeaderItemState state)
		{
			if (_oTheme != null)
			{
				int iPartId = 0;

				if (state == HeaderItemState.Highlighted)
				{
					iPartId = (int)ThemeSupport.HeaderParts.HIS_HOT;
				}
				else if (state == HeaderItemState.Pressed)
				{
					iPartId = (int)ThemeSupport.HeaderParts.HIS_PRESSED;
				}
				else
				{
					iPartId = (int)ThemeSupport.HeaderParts.HIS_NORMAL;
				}

				_oTheme.DrawBackground(
					g,
					(int)ThemeSupport.HeaderParts.HP_HEADERITEM,
					iPartId,
					rect,
					rect);
			}
			else
			{
				ControlPaint.DrawBorder3D(
					g,
					rect,
					state == HeaderItemState.Pressed ?
					Border3DStyle.Sunken : Border3DStyle.Raised,
					Border3DSide.All);

				// The rect shrinks by the border size so that the fill does not cover the 3D
				// border just drawn.
				rect.Inflate(
					-SystemInformation.Border3DSize.Width,
					-SystemInformation.Border3DSize.Height);

				using (SolidBrush brush = new SolidBrush(SystemColors.Control))
				{
					g.FillRectangle(brush, rect);
				}
			}
		}

		/// <summary>
		/// Like painting and hit testing, this sums only the visible items before the index, and
		/// throws on an index outside the list.
		/// </summary>
		public override Rectangle GetItemRect(int index)
		{
			Rectangle rect = GetWorkArea();

			for (int i = 0; i < index; i++)
			{
				if (Items[i].Visible)
				{
					rect.Offset(0, Items[i].Width);
				}
			}

			// For a hidden item at index, the rect still takes that item's Width and sits where
			// the next visible item would start.
			rect.Size = new Size(rect.Size.Width, Items[index].Width);

			return (rect);
		}

		private void VHeader_Paint(object sender, PaintEventArgs e)
		{
			PaintHeader(e.Graphics);
		}

		protected override void WndProc(ref Message m)
		{
			// The theme is rebuilt before base processing of the message.
			if (m.Msg == (int)ThemeSupport.Messages.WM_THEMECHANGED)
			{
				InitTheme(true);
			}

			base.WndProc(ref m);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
			{
				return;
			}

			// _iTrackingItem is only non -1 when the last mouse move was over a divider. Tracking
			// starts only when OnBeginTrackItem returns false.
			if (_iTrackingItem != -1)
			{
				if (!OnBeginTrackItem(_iTrackingItem))
				{
					Capture = true;
					_bIsTracking = true;
				}
			}
			else if (AllowClick)
			{
				if (_iHighlightedItem != -1)
				{
					HDHITTEST hitTest = new HDHITTEST();
					hitTest.pt.x = e.X;
					hitTest.pt.y = e.Y;

					// The press point is hit-tested again to get the item actually under the
					// button.
					if (HitTest(ref hitTest))
					{
						_iClickedItem = hitTest.iItem;
						Invalidate(GetItemRect(_iClickedItem));
						// Capture keeps mouse-up coming to this control even if the button is
						// released outside it.
						Capture = true;
					}
				}
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (_bIsTracking)
			{
				// In Normal mode the rubber-band line is drawn with XOR, so drawing it again
				// erases it once the final width is applied.
				if (Tracking == Tracking.Normal)
				{
					UpdateTrackingItem(e.X, e.Y, true);
					DrawTrackingLine();
				}

				OnEndTrackItem(_iTrackingItem);

				Capture = false;
				_bIsTracking = false;
				_iLastTrackingPos = -1;
			}	
			else if (AllowClick)
			{
				if (_iClickedItem != -1)
				{
					Capture = false;

					// The pressed state is cleared before invalidating, so the repaint draws the
					// item as normal. This also happens before the click events fire.
					int iItem = _iClickedItem;

					_iClickedItem = -1;
					Invalidate(GetItemRect(iItem));

					if (e.Clicks > 1)
					{
						OnItemDoubleClick(iItem);
					}
					else
					{
						OnItemClick(iItem);
					}
				}
			}
		}

		private void UpdateTrackingItem(int x, int y, bool endTracking)
		{
			Rectangle rect = GetItemRect(_iTrackingItem);
			// The new height is the pointer y less the item top, with a floor of one 3D border
			// height. Example: top 40 and y 45 give 5. With y 39 the value is -1, which is raised
			// to the border height.
			int iWidth = y - rect.Top;
			int width = SystemInformation.Border3DSize.Height;

			if (iWidth < width)
			{
				iWidth = width;
			}

			if (Tracking == Tracking.Normal)
			{
				// The previous XOR line is erased first, before the width may change and the line
				// moves.
				DrawTrackingLine();
			}

			if (AllowClick)
			{
				Rectangle item = GetItemRect(_iTrackingItem);
				// The hit area is extended TRACKING_BORDER below the item, so the divider zone at
				// its bottom keeps the item highlighted during the drag.
				item.Size = new Size(item.Width, item.Height + TRACKING_BORDER);

				int iItem = item.Contains(new Point(x, y)) ? _iTrackingItem : -1;

				SetHighlightedItem(iItem);
			}

			if (!OnTrackItem(_iTrackingItem))
			{
				// The Width is applied when OnTrackItem returns false. In Hot mode it is applied
				// live on every move; in Normal mode only at the end of the drag, so until then
				// only the line moves.
				if (endTracking ||
					(Tracking == Tracking.Hot))
				{
					Items[_iTrackingItem].Width = iWidth;
				}
			}

			if (Tracking == Tracking.Normal)
			{
				_iLastTrackingPos = y;
				DrawTrackingLine();
			}
		}

		private void DrawTrackingLine()
		{
			// With no line on screen there is nothing to erase. This is the case on the first move
			// of a drag.
			if (_iLastTrackingPos == -1)
			{
				return;
			}

			Rectangle workarea = GetWorkArea();

			// Screen coordinates are used because ControlPaint.DrawReversibleLine draws on the
			// screen.
			Point start = PointToScreen(new Point(
				workarea.Left,
				_iLastTrackingPos));
			Point end = PointToScreen(new Point(
				workarea.Right,
				_iLastTrackingPos));

			ControlPaint.DrawReversibleLine(start, end, Color.Black);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			// While a drag is in progress, hover hit-testing is suspended and every move updates
			// the resize.
			if (_bIsTracking)
			{
				UpdateTrackingItem(e.X, e.Y, false);
				return;
			}

			HDHITTEST hitTest = new HDHITTEST();
			hitTest.pt.x = e.X;
			hitTest.pt.y = e.Y;

			Cursor cursor = Cursors.Default;
			int iHighlighted = -1;
			int iTracking = -1;

			// When neither resizing nor clicking is allowed, no hit test runs: the cursor stays
			// default and nothing is highlighted or tracked.
			if ((Tracking != Tracking.None) || AllowClick)
			{
				if (HitTest(ref hitTest))
				{
					// A handler that cancels OnHitTestItem makes the hit count as a miss.
					if (!OnHitTestItem(hitTest.iItem, hitTest.flags))
					{
						// Show resize cursor on a divider.
						if ((hitTest.flags & (HITTEST.HHT_ONDIVIDER | HITTEST.HHT_ONDIVOPEN)) != 0)
						{
							cursor = Cursors.HSplit;
							// When the pointer is near an item's top edge, HitTest has already
							// moved iItem back to the previous item, so that is the item the drag
							// will resize.
							iTracking = hitTest.iItem;
						}
						
						if (AllowClick)
						{
							iHighlighted = hitTest.iItem;
						}
					}
				}
			}

			// The cursor is assigned only when it changes.
			if (!Cursor.Equals(cursor))
			{
				Cursor = cursor;
			}

			SetHighlightedItem(iHighlighted);
			SetTrackingItem(iTracking);
		}

		/// <summary>
		/// Only the rects of the old and new highlighted items are repainted. Setting the same item
		/// again does nothing.
		/// </summary>
		private void SetHighlightedItem(int item)
		{
			if (item == _iHighlightedItem)
			{
				return;
			}

			if (_iHighlightedItem != -1)
			{
				Invalidate(GetItemRect(_iHighlightedItem), false);
			}

			_iHighlightedItem = item;

			if (_iHighlightedItem != -1)
			{
				Invalidate(GetItemRect(_iHighlightedItem), false);
			}
		}

		private void SetTrackingItem(int item)
		{
			// No repaint is needed here; the value only matters for the next mouse press.
			_iTrackingItem = item;
		}

		private bool HitTest(ref HDHITTEST hitTest)
		{
			// HitTest sets the header flags itself from the stacked layout. Example with
			// TRACKING_BORDER 5 and widths 20 and 30: y 22 lies in item 1 (top 20), and since 22
			// <= 25 it becomes a divider hit on item 0. y 48 lies within 5 of item 1's bottom at
			// 50, so it is a divider hit on item 1.
			hitTest.iItem = -1;
			hitTest.flags = HITTEST.HHT_NOWHERE;

			Rectangle item = GetWorkArea();
			int index = 0;

			foreach (HeaderItem hdItem in Items)
			{
				if (hdItem.Visible)
				{
					item.Size = new Size(item.Size.Width, hdItem.Width);

					if (item.Contains((Point)hitTest.pt))
					{
						hitTest.iItem = index;
						hitTest.flags = HITTEST.HHT_ONHEADER;

						if (Tracking != Tracking.None)
						{
							// Adjust to tracking border.
							if ((index > 0) && (hitTest.pt.y <= (item.Top + TRACKING_BORDER)))
							{
								// A previous item of zero or negative width reports HHT_ONDIVOPEN
								// instead of HHT_ONDIVIDER.
								if (Items[index - 1].Width <= 0)
								{
									hitTest.flags = HITTEST.HHT_ONDIVOPEN;
								}
								else
								{
									hitTest.flags = HITTEST.HHT_ONDIVIDER;
								}

								hitTest.iItem--;
							}
							else if (hitTest.pt.y >= (item.Bottom - TRACKING_BORDER))
							{
								hitTest.flags = HITTEST.HHT_ONDIVIDER;
							}
						}

						// The loop stops at the first visible item that contains the point.
						break;
					}

					item.Offset(0, hdItem.Width);
				}

				index++;
			}

			return (hitTest.iItem != -1);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			// Leaving the control drops both the highlight and any pending divider, so a later
			// press starts nothing.
			SetHighlightedItem(-1);
			SetTrackingItem(-1);
	
			base.OnMouseLeave (e);
		}

		private int GetDefaultHeight()
		{
			// Gives the same caption-based size that Init uses for the initial width.
			return (SystemInformation.CaptionHeight - 
				(SystemInformation.BorderSize.Height * 2));
		}

		protected override void ItemsListChanged(
			object sender,
			ListChangedEventArgs e)
		{
			base.ItemsListChanged(sender, e);

			// Any change to Items repaints the whole control, but not its child controls.
			Invalidate(false);
		}
	}
}
