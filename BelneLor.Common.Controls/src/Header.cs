/*
 * Draws a row of items from left to right, each as wide as its Width with hidden items skipped,
 * and turns left-button mouse input into clicks and divider drags. OnMouseDown hit-tests the
 * point: a hit within DIVIDER_BORDER of an item's right edge starts tracking that item, and any
 * other hit presses it. OnMouseMove resizes live only under Tracking.Hot, and OnMouseUp either
 * sets the final width or raises ItemClick or ItemDoubleClick. The three handlers share the
 * pressed index, the tracking index and the tracking flag, and the control holds mouse capture
 * from button down to button up. Changes to Items reach ItemsListChanged, which repaints and
 * raises ItemChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BelneLor.Common.Interop.ComCtl.Header;

namespace BelneLor.Common.Controls
{
	/// <summary>
	/// An owner-drawn header: one item per column from left to right, in Items order. The user can
	/// click an item (AllowClick), drag a divider to resize the item left of it (Tracking), and,
	/// with AllowFiltering, sees a filter button on each item. VHeader lays the same items out top
	/// to bottom.
	/// </summary>
	[ToolboxBitmap(typeof(Header), "Header.Header.bmp")]
	public class Header : Control, ISupportInitialize
	{
		/// <summary>
		/// Normal and filtered buttons get the same default colours, so they look alike until the
		/// properties are set.
		/// </summary>
		public static readonly Color DEFAULT_FilterButtonNormalStartGradientColour = SystemColors.ControlLight;
		public static readonly Color DEFAULT_FilterButtonNormalEndGradientColour = SystemColors.ControlDark;
		public static readonly Color DEFAULT_FilterButtonNormalArrowColour = Color.White;
		public static readonly Color DEFAULT_FilterButtonFilteredStartGradientColour = SystemColors.ControlLight;
		public static readonly Color DEFAULT_FilterButtonFilteredEndGradientColour = SystemColors.ControlDark;
		public static readonly Color DEFAULT_FilterButtonFilteredArrowColour = Color.White;

		/// <summary>
		/// Width of the zone either side of a divider in which a drag resizes the item.
		/// </summary>
		private const int DIVIDER_BORDER = 4;
		/// <summary>
		/// Width of the filter button drawn at the right of an item; an item whose content area is
		/// no wider than this gets no button.
		/// </summary>
		private const int FILTER_BUTTON_WIDTH = 13;
		/// <summary>
		/// Horizontal inset of an item's content from its edges, and the gap left after its image.
		/// </summary>
		private const int TEXT_MARGIN = 4;

		private HeaderItemCollection _oItems;
		/// <summary>
		/// Kept in a field so the Items setter can unhook from the old collection exactly the
		/// handler it hooked.
		/// </summary>
		private ListChangedEventHandler _oItemsListChangedDelegate;
		private ImageList _oImageList;
		private Tracking _eTracking;
		private bool _bAllowClick;
		private bool _bAllowDragDrop;
		private bool _bAllowFiltering;
		private bool _bFilterButtonFilteredBold;
		private Color _oFilterButtonNormalStartGradientColour;
		private Color _oFilterButtonNormalEndGradientColour;
		private Color _oFilterButtonNormalArrowColour;
		private Color _oFilterButtonFilteredStartGradientColour;
		private Color _oFilterButtonFilteredEndGradientColour;
		private Color _oFilterButtonFilteredArrowColour;

		/// <summary>
		/// Index of the item pressed by a left click, which is painted sunken until the button is
		/// released; -1 when no item is pressed.
		/// </summary>
		private int _iPressedItem = -1;
		/// <summary>
		/// Index of the item whose divider is being dragged; it is meaningful only while
		/// _bIsTracking is true and is -1 otherwise.
		/// </summary>
		private int _iTrackingItem = -1;
		private bool _bIsTracking;

		public event ItemCancelEventHandler BeginTrackItem;
		public event ItemCancelEventHandler TrackItem;
		public event ItemEventHandler EndTrackItem;
		public event ItemEventHandler ItemClick;
		public event ItemEventHandler ItemDoubleClick;
		public event ItemEventHandler ItemChanged;
		public event ItemCancelEventHandler EndDragItem;
		public event ItemHitTestEventHandler HitTestItem;

		public Header()
		{
			_oItemsListChangedDelegate = new ListChangedEventHandler(ItemsListChanged);
			_eTracking = Tracking.Normal;
			_bAllowClick = true;
			_oFilterButtonNormalStartGradientColour = DEFAULT_FilterButtonNormalStartGradientColour;
			_oFilterButtonNormalEndGradientColour = DEFAULT_FilterButtonNormalEndGradientColour;
			_oFilterButtonNormalArrowColour = DEFAULT_FilterButtonNormalArrowColour;
			_oFilterButtonFilteredStartGradientColour = DEFAULT_FilterButtonFilteredStartGradientColour;
			_oFilterButtonFilteredEndGradientColour = DEFAULT_FilterButtonFilteredEndGradientColour;
			_oFilterButtonFilteredArrowColour = DEFAULT_FilterButtonFilteredArrowColour;

			// User painting with double buffering avoids flicker. ResizeRedraw repaints on resize
			// because item heights and the filler panel depend on the client size. The header is
			// not selectable, so it never takes the focus.
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.Selectable, false);

			// Assigning through the setter hooks the new collection's ListChanged.
			Items = new HeaderItemCollection();
		}

		#region Properties

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public HeaderItemCollection Items
		{
			get { return _oItems; }
			set
			{
				// Unhooking stops the old collection's later changes from repainting this header
				// or raising ItemChanged.
				if (_oItems != null)
				{
					_oItems.ListChanged -= _oItemsListChangedDelegate;
				}
				_oItems = value;
				if (_oItems != null)
				{
					_oItems.ListChanged += _oItemsListChangedDelegate;
				}
				Invalidate();
			}
		}

		[DefaultValue(null)]
		public ImageList ImageList
		{
			get { return _oImageList; }
			set { _oImageList = value; Invalidate(); }
		}

		[DefaultValue(Tracking.Normal)]
		public Tracking Tracking
		{
			get { return _eTracking; }
			set { _eTracking = value; }
		}

		[DefaultValue(true)]
		public bool AllowClick
		{
			get { return _bAllowClick; }
			set { _bAllowClick = value; }
		}

		[DefaultValue(false)]
		public bool AllowDragDrop
		{
			get { return _bAllowDragDrop; }
			set { _bAllowDragDrop = value; }
		}

		[DefaultValue(false)]
		public bool AllowFiltering
		{
			get { return _bAllowFiltering; }
			set { _bAllowFiltering = value; Invalidate(); }
		}

		[DefaultValue(false)]
		public bool FilterButtonFilteredBold
		{
			get { return _bFilterButtonFilteredBold; }
			set { _bFilterButtonFilteredBold = value; Invalidate(); }
		}

		public Color FilterButtonNormalStartGradientColour
		{
			get { return _oFilterButtonNormalStartGradientColour; }
			set { _oFilterButtonNormalStartGradientColour = value; Invalidate(); }
		}

		public Color FilterButtonNormalEndGradientColour
		{
			get { return _oFilterButtonNormalEndGradientColour; }
			set { _oFilterButtonNormalEndGradientColour = value; Invalidate(); }
		}

		public Color FilterButtonNormalArrowColour
		{
			get { return _oFilterButtonNormalArrowColour; }
			set { _oFilterButtonNormalArrowColour = value; Invalidate(); }
		}

		public Color FilterButtonFilteredStartGradientColour
		{
			get { return _oFilterButtonFilteredStartGradientColour; }
			set { _oFilterButtonFilteredStartGradientColour = value; Invalidate(); }
		}

		public Color FilterButtonFilteredEndGradientColour
		{
			get { return _oFilterButtonFilteredEndGradientColour; }
			set { _oFilterButtonFilteredEndGradientColour = value; Invalidate(); }
		}

		public Color FilterButtonFilteredArrowColour
		{
			get { return _oFilterButtonFilteredArrowColour; }
			set { _oFilterButtonFilteredArrowColour = value; Invalidate(); }
		}

		#endregion

		#region Layout

		/// <summary>
		/// Hidden items take no room; the rectangle of a hidden item is empty at its position.
		/// </summary>
		public virtual Rectangle GetItemRect(int index)
		{
			// Items are placed in index order, not by Order. For example, widths 50, 30 (hidden)
			// and 40 give index 2 a left edge of 50 and a width of 40.
			int left = 0;
			for (int i = 0; i < index; i++)
			{
				if (Items[i].Visible)
				{
					left += Items[i].Width;
				}
			}
			return new Rectangle(left, 0, Items[index].Visible ? Items[index].Width : 0, ClientSize.Height);
		}

		/// <summary>
		/// The index of the item shown at a display position.
		/// </summary>
		public int OrderToIndex(int order)
		{
			// This is a linear search; when no item reports the given order, the order itself is
			// returned as the index.
			for (int i = 0; i < Items.Count; i++)
			{
				if (Items[i].Order == order)
					return i;
			}
			return order;
		}

		/// <summary>
		/// Returns the visible item under pt, or -1, and sets flags to the part that was hit. Items
		/// are tested in index order, and the divider test runs before the body test. A point
		/// within DIVIDER_BORDER of an item's right edge is therefore that item's divider, even
		/// inside the next item. For example, if item 0 spans 0 to 60, then x = 62 hits item 0's
		/// divider.
		/// </summary>
		private int HitTest(Point pt, out HITTEST flags)
		{
			flags = HITTEST.HHT_NOWHERE;
			if (!ClientRectangle.Contains(pt))
			{
				return -1;
			}
			int count = Items.Count;
			for (int i = 0; i < count; i++)
			{
				if (!Items[i].Visible)
				{
					continue;
				}
				Rectangle rect = GetItemRect(i);
				// With Tracking.None there is no divider zone, so the whole item is a click
				// target.
				if (Tracking != Tracking.None && Math.Abs(pt.X - rect.Right) <= DIVIDER_BORDER)
				{
					// OnMouseDown treats HHT_ONDIVOPEN like HHT_ONDIVIDER, so a zero-width item
					// can still be dragged open again.
					flags = rect.Width == 0 ? HITTEST.HHT_ONDIVOPEN : HITTEST.HHT_ONDIVIDER;
					return i;
				}
				if (rect.Contains(pt))
				{
					flags = HITTEST.HHT_ONHEADER;
					return i;
				}
			}
			return -1;
		}

		#endregion

		#region Painting

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			// right ends at the last visible item's edge; the space beyond it is drawn as one
			// raised, empty panel.
			int right = 0;
			for (int i = 0; i < Items.Count; i++)
			{
				HeaderItem item = Items[i];
				if (!item.Visible)
				{
					continue;
				}
				Rectangle rect = GetItemRect(i);
				PaintItem(g, item, rect, i == _iPressedItem);
				right = rect.Right;
			}
			if (right < ClientSize.Width)
			{
				Rectangle rest = new Rectangle(right, 0, ClientSize.Width - right, ClientSize.Height);
				ControlPaint.DrawBorder3D(g, rest, Border3DStyle.Raised, Border3DSide.All);
			}
			base.OnPaint(e);
		}

		private void PaintItem(Graphics g, HeaderItem item, Rectangle rect, bool pressed)
		{
			using (SolidBrush back = new SolidBrush(BackColor))
			{
				g.FillRectangle(back, rect);
			}
			ControlPaint.DrawBorder3D(g, rect, pressed ? Border3DStyle.Sunken : Border3DStyle.Raised, Border3DSide.All);

			// The image takes room from the left, and the filter button and sort arrow take room
			// from the right. The caption gets what is left and is cut with an ellipsis when it
			// does not fit.
			Rectangle content = Rectangle.Inflate(rect, -TEXT_MARGIN, 0);
			// An ImageIndex outside the image list, such as the default -1, draws no image.
			if (_oImageList != null && item.ImageIndex >= 0 && item.ImageIndex < _oImageList.Images.Count)
			{
				Size imageSize = _oImageList.ImageSize;
				_oImageList.Draw(g, content.Left, content.Top + (content.Height - imageSize.Height) / 2, item.ImageIndex);
				content.X += imageSize.Width + TEXT_MARGIN;
				content.Width -= imageSize.Width + TEXT_MARGIN;
			}
			// The button also takes a further 2 pixels as a gap before the text.
			if (AllowFiltering && content.Width > FILTER_BUTTON_WIDTH)
			{
				Rectangle button = new Rectangle(content.Right - FILTER_BUTTON_WIDTH, content.Top + 2, FILTER_BUTTON_WIDTH, content.Height - 4);
				PaintFilterButton(g, button, false);
				content.Width -= FILTER_BUTTON_WIDTH + 2;
			}
			if (item.Sort != SortType.None && content.Width > 8)
			{
				int x = content.Right - 8;
				int y = content.Top + content.Height / 2;
				// The arrow is 8 pixels wide and 4 high; its apex points up for Ascending and down
				// for Descending.
				Point[] arrow = item.Sort == SortType.Ascending
					? new Point[] { new Point(x, y + 2), new Point(x + 8, y + 2), new Point(x + 4, y - 2) }
					: new Point[] { new Point(x, y - 2), new Point(x + 8, y - 2), new Point(x + 4, y + 2) };
				g.FillPolygon(SystemBrushes.ControlDark, arrow);
				content.Width -= 10;
			}
			TextRenderer.DrawText(g, item.Caption, Font, content, ForeColor,
				(item.Alignment == CaptionAlignment.Right ? TextFormatFlags.Right : item.Alignment == CaptionAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left) | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
		}

		private void PaintFilterButton(Graphics g, Rectangle button, bool filtered)
		{
			// filtered chooses between the two colour sets; the gradient runs from top to bottom.
			Color start = filtered ? _oFilterButtonFilteredStartGradientColour : _oFilterButtonNormalStartGradientColour;
			Color end = filtered ? _oFilterButtonFilteredEndGradientColour : _oFilterButtonNormalEndGradientColour;
			Color arrow = filtered ? _oFilterButtonFilteredArrowColour : _oFilterButtonNormalArrowColour;
			using (LinearGradientBrush brush = new LinearGradientBrush(button, start, end, LinearGradientMode.Vertical))
			{
				g.FillRectangle(brush, button);
			}
			int x = button.Left + button.Width / 2;
			int y = button.Top + button.Height / 2;
			using (SolidBrush brush = new SolidBrush(arrow))
			{
				g.FillPolygon(brush, new Point[] { new Point(x - 3, y - 1), new Point(x + 4, y - 1), new Point(x, y + 3) });
			}
		}

		#endregion

		#region Mouse

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			HITTEST flags;
			int item = HitTest(new Point(e.X, e.Y), out flags);
			// A HitTestItem handler that cancels stops both pressing and tracking for this press.
			if (item == -1 || OnHitTestItem(item, flags))
			{
				return;
			}
			if ((flags & (HITTEST.HHT_ONDIVIDER | HITTEST.HHT_ONDIVOPEN)) != 0)
			{
				// Tracking starts only if no BeginTrackItem handler cancels it. Capture keeps
				// mouse moves and the release coming here even off the control.
				if (!OnBeginTrackItem(item))
				{
					_iTrackingItem = item;
					_bIsTracking = true;
					Capture = true;
				}
			}
			else if (AllowClick)
			{
				// Only the pressed item's rectangle is repainted, now sunken.
				_iPressedItem = item;
				Capture = true;
				Invalidate(GetItemRect(item));
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (_bIsTracking)
			{
				// The new width runs from the item's left edge to the mouse and is never below 0;
				// for example, a left edge of 50 and X of 120 give 70. Under Tracking.Normal the
				// width waits for the release, and a TrackItem handler that cancels also blocks
				// the live change.
				int width = Math.Max(0, e.X - GetItemRect(_iTrackingItem).Left);
				if (!OnTrackItem(_iTrackingItem) && Tracking == Tracking.Hot)
				{
					Items[_iTrackingItem].Width = width;
				}
				return;
			}
			HITTEST flags;
			HitTest(new Point(e.X, e.Y), out flags);
			// The split cursor shows over any divider zone, including those of zero-width items.
			Cursor = (flags & (HITTEST.HHT_ONDIVIDER | HITTEST.HHT_ONDIVOPEN)) != 0 ? Cursors.VSplit : Cursors.Default;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (_bIsTracking)
			{
				int item = _iTrackingItem;
				// The release always applies the final width, whatever TrackItem handlers decided
				// during the drag. The tracking state is cleared before EndTrackItem, so a handler
				// sees tracking as finished.
				Items[item].Width = Math.Max(0, e.X - GetItemRect(item).Left);
				_bIsTracking = false;
				_iTrackingItem = -1;
				Capture = false;
				OnEndTrackItem(item);
			}
			else if (_iPressedItem != -1)
			{
				int item = _iPressedItem;
				_iPressedItem = -1;
				Capture = false;
				Invalidate();
				// A click counts only if the button is released over the item that was pressed;
				// e.Clicks above 1 makes it a double click.
				if (GetItemRect(item).Contains(e.X, e.Y))
				{
					if (e.Clicks > 1)
					{
						OnItemDoubleClick(item);
					}
					else
					{
						OnItemClick(item);
					}
				}
			}
		}

		#endregion

		#region ISupportInitialize

		private bool _bInitializing;

		/// <summary>
		/// Item changes made between BeginInit and EndInit raise no ItemChanged.
		/// </summary>
		public void BeginInit()
		{
			_bInitializing = true;
		}

		public void EndInit()
		{
			_bInitializing = false;
			// No ItemChanged is raised afterwards for changes made during initialisation; this
			// only repaints.
			Invalidate();
		}

		#endregion

		#region Events

		/// <summary>
		/// Repaints and raises ItemChanged for the changed item (-1 for the whole collection).
		/// </summary>
		protected virtual void ItemsListChanged(object sender, ListChangedEventArgs e)
		{
			// The header repaints even during initialisation; only the event waits.
			Invalidate();
			// Added, removed or reset items are reported with -1, not with their index.
			if (!_bInitializing)
				ItemEventArgs.Invoke(ItemChanged, this, e.ListChangedType == ListChangedType.ItemChanged ? e.NewIndex : -1);
		}

		/// <summary>
		/// Returns true when a handler cancels the start of tracking.
		/// </summary>
		protected virtual bool OnBeginTrackItem(int item)
		{
			return ItemCancelEventArgs.Invoke(BeginTrackItem, this, item);
		}

		protected virtual bool OnTrackItem(int item)
		{
			// Returns true when a handler cancels this step of the resize, which blocks the live
			// width change under Tracking.Hot.
			return ItemCancelEventArgs.Invoke(TrackItem, this, item);
		}

		protected virtual void OnEndTrackItem(int item)
		{
			ItemEventArgs.Invoke(EndTrackItem, this, item);
		}

		protected virtual void OnItemClick(int item)
		{
			ItemEventArgs.Invoke(ItemClick, this, item);
		}

		protected virtual void OnItemDoubleClick(int item)
		{
			ItemEventArgs.Invoke(ItemDoubleClick, this, item);
		}

		/// <summary>
		/// Returns true when a handler cancels the drop, as List does while AllowColumnReorder is
		/// off.
		/// </summary>
		protected virtual bool OnEndDragItem(int item)
		{
			return ItemCancelEventArgs.Invoke(EndDragItem, this, item);
		}

		/// <summary>
		/// Returns true when a handler cancels what the hit would start.
		/// </summary>
		protected virtual bool OnHitTestItem(int item, HITTEST hitTest)
		{
			return ItemHitTestEventArgs.Invoke(HitTestItem, this, item, hitTest);
		}

		#endregion
	}
}
