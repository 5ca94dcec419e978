/*
 * Computes the list control's layout and drives its repainting: preferred size, column
 * auto-sizing, which items fit below TopItem, and the settings of the horizontal and paging scroll
 * bars. RecalcLayout ties these together by running AutoSizeColumns and then RecalcContents, which
 * recalculates the layout, caches the bottom item and then sets the vertical and horizontal bars;
 * the item-change and column-change handlers, OnResize and EndInit lead into it. The
 * InsideRecalcLayout and InsideSort state flags stop re-entry, and _iBottomItem caches the last
 * shown index, reset to -1 on add, delete and reset notifications. Item rectangles come from
 * walking items forward from the top item.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;

namespace BelneLor.Common.Controls
{
	using BelneLor.Common.Collections;
	using BelneLor.Common.Helper;
	using BelneLor.Common.Integration;
	using BelneLor.Common.Interop;
	using User = BelneLor.Common.Interop.User;
	using BelneLor.Common.Printing;
	using BelneLor.Common.UI;

	public partial class List : Control, ISupportInitialize, IAvailability, ISupportsThemes
	{
		#region GetPreferredSize
		/// <summary>
		/// Returns the outer size needed for the given number of rows at DefaultItemHeight: twice
		/// the border for the current BorderStyle, plus the InitialWidth of every column, hidden
		/// ones included, plus the header height when shown. Example: a 2-pixel border, columns of
		/// 100 and 50, header 20, item height 16 and items 5 give width 154 and height 104, plus
		/// the scroll bar width when more than 5 items exist.
		/// </summary>
		public Size GetPreferredSize(int items)
		{
			Size border;
			switch (BorderStyle)
			{
			case BorderStyle.FixedSingle:
				border = SystemInformation.BorderSize;
				break;
			case BorderStyle.Fixed3D:
				border = SystemInformation.Border3DSize;
				break;
			default:
				border = new Size(0, 0);
				break;
			}

			// width
			int width = 2 * border.Width;
			foreach (ListColumn column in (ArrayList)this.Columns)
				width += column.InitialWidth;

			// height
			int itemsCount = _oItems.Count;
			int height = 2 * border.Height;
			if (this.ShowHeader)
				height += this.Header.Height;
			// The height is the same whatever the item count; this test only decides whether the
			// paging scroll bar width is added, which needs a non-empty list holding more items
			// than requested.
			if (itemsCount > items || itemsCount == 0)
			{
				if (itemsCount > 0)
					width += _pagingScrollBar.Width; // scrollbar is visible
				height += this.DefaultItemHeight * items;
			}
			else
				height += this.DefaultItemHeight * items;

			// done
			return new Size(width, height);
		}
		#endregion

		#region Grouping

		#region RebuildGroups
		/// <summary>
		/// Replaces Items with one header item per DataGroup built from DataSource and GroupMember,
		/// each holding its members as hidden child items created with index -1. Nothing happens
		/// without a GroupMember. While InsideSort is set, re-entry is blocked and
		/// ItemsListChanged's Reset branch keeps the checked items. DataSource must implement IList
		/// for the cast.
		/// </summary>
		protected virtual void RebuildGroups()
		{
			if (StringHelper.IsEmpty(this.GroupMember))
				return;
			if (!this.GetState(StateFlags.InsideSort))
			{
				SetState(StateFlags.InsideSort, true);
				this.Items.Clear();
				foreach (DataGroup group in new GroupedDataSource(this, (IList)this.DataSource, this.GroupMember))
				{
					ListItem item = new ListItem(group.ToString());
					this.Items.Add(item);
					this.OnItemAdd(item);
					foreach (object o in group.Members)
					{
						ListItem child = new ListItem(this, -1, o);
						child.Visible = false;
						item.ChildItems.Add(child);
						this.OnItemAdd(child);
					}
				}

				// Removing the handler before adding it leaves one GroupedList_ListChanged
				// subscription however often the groups are rebuilt on the same source.
				if (this.DataSource is IBindingList)
				{
					((IBindingList)this.DataSource).ListChanged -= new ListChangedEventHandler(GroupedList_ListChanged);
					((IBindingList)this.DataSource).ListChanged += new ListChangedEventHandler(GroupedList_ListChanged);
				}

				SetState(StateFlags.InsideSort, false);
			}
		}
		#endregion

		#endregion

		#region ItemListChanged
		/// <summary>
		/// Totals are discarded first, each change type then adjusts focus, selection, paging and
		/// the cached bottom item, and every notification ends with a full layout refresh;
		/// ItemMoved and ItemChanged need only that refresh.
		/// </summary>
		protected virtual void ItemsListChanged(object sender, ListChangedEventArgs e)
		{
			ResetTotals();

			switch (e.ListChangedType)
			{
			case ListChangedType.ItemAdded:
				// Dropping the cached bottom index makes the next layout pass recompute which
				// items fit; with at most one item the whole control is invalidated.
				_iBottomItem = -1;
				if (Items.Count <= 1)
					this.Invalidate();
				break;
			case ListChangedType.ItemDeleted:
				if (this.AllowPaging)
					this.Invalidate();
				else
				{
					if (_oFocusedItem != null)
					{
						if (_oFocusedItem.Index == e.OldIndex || // item focused was deleted
							_oFocusedItem.Index == -1)           // focus item was also deleted
							this.ResetFocus();
					}
					// Bound lists shift the selection and check collections past the deleted
					// index; unbound lists instead renumber every remaining item so each Index
					// matches its position again.
					if (_oDataSource != null)
					{
						// Both the selected and the checked rows are shifted past the deleted row.
						if (_oSelectedItems.Count > 0)
							_oSelectedItems.AdjustItemDeleted(e.OldIndex);
						_oCheckedItems.AdjustItemDeleted(e.OldIndex);
					}
					else
					{
						for (int i = Items.Count, n = 0; n < i; n++)
							Items[n].SetIndex(n);
					}
				}
				_iBottomItem = -1;
				break;
			// Outside a sort a reset clears selections and checks; during a sort only a bound list
			// clears its selection, and after the position handler runs the first selected item is
			// reported through OnSelectedIndexChanged. If paging sync changed something or the
			// items are not yet paged, the source is reloaded; otherwise a paged list returns to
			// its first page.
			case ListChangedType.Reset:
				this.ResetFocus();
				if (!this.GetState(StateFlags.InsideSort))
				{
					this.SelectedItems.Clear();
					this.CheckedItems.Clear();
				}
				else if (_oCurrencyManager != null)
					this.SelectedItems.Clear();
				bool sync =  this.SyncAllowPaging(_oDataSource);
				_iBottomItem = -1;
				this.TopItem = 0;
				this.SyncSort();
				if (sync || (this.AllowPaging && !_oItems.IsPaged))
				{
					this.RefreshDataSource(_oDataSource);
					_oItems.OnPagingChanged();
				}
				else if (this.AllowPaging)
					Navigate(PageNavigation.FirstPage, null);
				if (_oCurrencyManager != null)
				{
					this.CurrencyManager_PositionChanged(_oCurrencyManager, EventArgs.Empty);
					if (GetState(StateFlags.InsideSort) && this.SelectedItems.Count > 0)
						this.OnSelectedIndexChanged(this.SelectedItems[0].Index, 0);
				}
				break;
			case ListChangedType.ItemMoved:
				break;
			case ListChangedType.ItemChanged:
				break;
			}
			
			// AlwaysRefresh makes the contents repaint even when no scroll bar changed during
			// layout.
			this.SetToolTip(null);
			this.RecalcLayout(RecalcLayoutFlags.AlwaysRefresh);
		}
		#endregion

		#region ResetFocus
		/// <summary>
		/// Clears focus at the list's granularity: the whole item with FullRowSelect, otherwise the
		/// focused sub-item.
		/// </summary>
		public virtual void ResetFocus()
		{
			if (this.FullRowSelect)
				this.FocusedItem = null;
			else
				this.FocusedSubItem = null;
		}
		#endregion

		#region ListChanged
		/// <summary>
		/// Keeps each column's List back-reference set and reacts to column edits;
		/// BindingArrayList.LastPropertyChanged names the property behind an ItemChanged, so a
		/// width change redoes layout while a visibility change only repaints.
		/// </summary>
		private void Columns_ListChanged(object sender, ListChangedEventArgs e)
		{
			switch (e.ListChangedType)
			{
			case ListChangedType.ItemAdded:
				_oColumns[e.NewIndex].List = this;
				break;
			case ListChangedType.ItemChanged:
				if (_strTotals != null) // for performance reasons, only update if we've calculated the totals before
				{
					ResetTotals();
					Invalidate();
				}
				string propName = BindingArrayList.LastPropertyChanged;
				if (propName == "Width")
					this.RecalcLayout();
				else if (propName == "Visible")
					this.Invalidate();
				break;
			case ListChangedType.Reset:
				if (this.Columns != null)
				{
					// initialize parent property
					foreach (ListColumn column in (ArrayList)this.Columns)
						column.List = this;
				}
				break;
			}
			
			// The InsideRecalcLayout check stops this from running while EndInit or SetDataBinding
			// are rebuilding the columns themselves. The flags are cleared afterwards, so a single
			// column change, or a source assigned during a columns update, triggers only one reload.
			if ((this.RefreshDataSourceWhenColumnsChanged || this.GetState(StateFlags.DataSourceChanged)) && !this.IsUpdating &&
				!this.GetState(StateFlags.InsideRecalcLayout)) // called by SetDataBinding()
			{
				this.SetState(StateFlags.DataSourceChanged, false);
				// sync column data bindings
				this.OnSyncDataBindings();
				// repopulate list with new columns
				this.RefreshDataSource(_oDataSource, true);
				// done
				this.RefreshDataSourceWhenColumnsChanged = false;
			}
		}
		#endregion

		#region CreateParams
		protected override CreateParams CreateParams 
		{ 
			get 
			{ 
				CreateParams cp = base.CreateParams;
				// Both border bits are cleared first so that switching BorderStyle replaces the
				// old border instead of adding to it; BorderStyle.None ends with neither bit.
				cp.Style &= unchecked((int)~(0x00800000)); // removes WS_BORDER
				cp.ExStyle &= ~(0x00000200); // removes WS_EX_CLIENTEDGE (done via OnPaint() if BorderStyle.Fixed3D)
				switch (_eBorderStyle)
				{
				case BorderStyle.FixedSingle:
					cp.Style |= 0x00800000; // WS_BORDER
					break;
				case BorderStyle.Fixed3D:
					cp.ExStyle |= 0x00000200; // WS_EX_CLIENTEDGE
					break;
				}
				return cp;
			} 
		}
		#endregion

		#region WndProc
		/// <summary>
		/// Hit-tests the size grip, stops the timer when mouse capture is lost outside a drag-image
		/// operation and reloads the theme on theme change; the theme handler then gets the message
		/// first, and base processing runs only when no handler exists or it declines.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			// NCHITTEST handling for sizegrip
			if (m.Msg == (int)User.MESSAGE.WM_NCHITTEST && this.ShowSizeGrip)
			{
				// WM_NCHITTEST carries screen coordinates in LPARAM, so they are converted to
				// client coordinates before comparing with the sizing scroll bar's bounds.
				Point pt = this.PointToClient(User.User.PointFromLPARAM(m.LParam));
				Rectangle sizeGripRect = new Rectangle(_sizingScrollBar.Location, _sizingScrollBar.Size);
				if (sizeGripRect.Contains(pt))
				{
					// This will force the control to receive WM_NCHITTEST message next time.
					// It allows the size grip to be visible when control is being resized.
					m.Result = (IntPtr)User.User.HTTRANSPARENT;
					return;
				}
			}

			if (m.Msg == (int)User.MESSAGE.WM_CAPTURECHANGED && _oTimer != null && _oDragImageList == null)
				KillTimer();

			if (m.Msg == (int)User.MESSAGE.WM_THEMECHANGED)
				this.InitTheme();

			if (_oThemeHandler == null || !_oThemeHandler.HandleMessage(ref m))
				base.WndProc(ref m);
		}
		#endregion

		#region OnPaintBackground
		protected override void OnPaintBackground(PaintEventArgs e)
		{
            // The default erase runs only in the designer or when BottomItem is negative, meaning
            // no item was found to show; otherwise it is skipped.
            if (this.DesignMode || this.BottomItem < 0)
                base.OnPaintBackground(e);
		}
		#endregion

		#region OnPaint
		/// <summary>
		/// Paints items TopItem through BottomItem with a ListPaint clipped to the work area; its
		/// Bounds start left of the work area by the horizontal offset and widen by the same
		/// amount, so content scrolls while clipping keeps it inside. Example: work area left 2,
		/// width 300, offset 40 gives bounds left -38, width 340. An AlwaysUnavailable list only
		/// fills the client area with BackColor.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			if (_eAvailabilityState != AvailabilityState.AlwaysUnavailable)
			{
				using (ListPaint paint = new ListPaint(this, e.Graphics))
				{
					paint.Theme = _oTheme;
					Rectangle workArea = this.GetWorkArea();
					paint.ClippedBounds = workArea;
					paint.Bounds = new Rectangle(workArea.Left - _horzScrollBar.Value, workArea.Top, workArea.Width + _horzScrollBar.Value, workArea.Height);
					int bottomItem = this.BottomItem;
					int topItem = this.TopItem;
					paint.Paint(topItem, bottomItem);
					PaintSelectionRectangle(e.Graphics);
				}
				base.OnPaint(e);
			}
			else
			{
				using (SolidBrush brush = new SolidBrush(this.BackColor))
				{
                    Rectangle rect = new Rectangle(0, 0, this.ClientSize.Width, this.ClientSize.Height);
					e.Graphics.FillRectangle(brush, rect);
				}
			}
		}
		#endregion

		#region ISupportInitialize Members

		/// <summary>
		/// Suspends column and item updates for the batch and clears DataSourceChanged, so only a
		/// source assigned during the batch leads to the reload in EndInit; a bound list's position
		/// goes to 0 and binding is suspended until EndInit.
		/// </summary>
		void ISupportInitialize.BeginInit()
		{
			_oColumns.BeginUpdate();
			_oItems.BeginUpdate();
			this.SetState(StateFlags.DataSourceChanged, false);
			if (_oCurrencyManager != null)
			{
				// to turn off notification
				_oCurrencyManager.Position = 0;
				// to handle backward caching
				_oCurrencyManager.SuspendBinding();
			}
		}

		/// <summary>
		/// Order matters: binding and items resume first, then columns end their update with
		/// InsideRecalcLayout forced on when a source was assigned, so column notifications skip
		/// Columns_ListChanged's reload and a single RefreshDataSource follows. Without a new
		/// source only the layout is recalculated. The currency manager finally moves to the
		/// focused item's index.
		/// </summary>
		void ISupportInitialize.EndInit()
		{
			if (this.Visible)
				SetState(StateFlags.Visible, true);
			if (_oCurrencyManager != null)
				_oCurrencyManager.ResumeBinding();
			_oItems.EndUpdate();
			bool oldInsideRecalcLayout = GetState(StateFlags.InsideRecalcLayout);
			if (GetState(StateFlags.DataSourceChanged))
				SetState(StateFlags.InsideRecalcLayout, true);
			_oColumns.EndUpdate();
			SetState(StateFlags.InsideRecalcLayout, oldInsideRecalcLayout); 

			if (GetState(StateFlags.DataSourceChanged))
			{
				SetState(StateFlags.DataSourceChanged, false);
				// RefreshDataSource takes care of calling SyncColumnDataBindings to add data bindings to the list.
				this.RefreshDataSource(_oDataSource, true);
			}
			else
				this.RecalcLayout();
			if (_oCurrencyManager != null && _oFocusedItem != null)
				_oCurrencyManager.Position = _oFocusedItem.Index;
		}

		/// <summary>
		/// False when the column collection is null, otherwise whether that collection is inside an
		/// update batch.
		/// </summary>
		internal bool IsUpdating 
		{
			get { return _oColumns != null && _oColumns.IsUpdating; } 
		}
		#endregion

		#region OnResize
		/// <summary>
		/// A paged list showing from the top with fewer items than a page navigates to the bottom
		/// to fetch more, and returns to the top if that added none; layout is recalculated after
		/// every resize.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if (this.AllowPaging && this.CanUpdate && this.Visible && TopItem == 0 &&
				(Items.Count - TopItem) < PageSize)
			{
				int count = Items.Count;
				Navigate(PageNavigation.Bottom, null);
				if (Items.Count == count)
					Navigate(PageNavigation.Top, null);
			}
			RecalcLayout();
		}
		#endregion

		#region RefreshContents
		public virtual void RefreshContents()
		{
			this.RefreshContentsInternal();
		}
		protected virtual void RefreshContentsInternal()
		{
			if (this.CanUpdate)
			{
				RecalcGuide();
				Invalidate(ClientRectangle, false); // avoid erasing background to prevent flicker
			}
		}
		#endregion

		#region RecalcGuide
		/// <summary>
		/// Mirrors the visible rows into _guide, one HeaderItem per row from TopItem to BottomItem
		/// plus a leading one for a shown header, each item's height used as its width. Example:
		/// TopItem 10, BottomItem 14 and a header give 6 entries. When the count differs, all
		/// entries are rebuilt inside BeginInit/EndInit; otherwise existing ones are updated in
		/// place.
		/// </summary>
		private void RecalcGuide()
		{
			if (!ShowGuide)
				return;
			int topVisibleIndex = this.TopItem;
			int bottomItemIndex = this.BottomItem;
			int count = bottomItemIndex - topVisibleIndex + 1;
			HeaderItemCollection items = _guide.Items;

			bool ShowHeader = this.ShowHeader;
			if (ShowHeader)
				count++;
			bool recreate = (items.Count != count);
			if (recreate)
			{
				((ISupportInitialize)_guide).BeginInit();
				items.Clear();
			}
			int n;
			if (ShowHeader)
			{
				if (recreate)
				{
					HeaderItem headerItem = new HeaderItem();
					headerItem.Width = this._header.Height;
					items.Add(headerItem);
				}
				else
					items[0].Width = this._header.Height;
			}
			for (n = (ShowHeader ? 1 : 0); topVisibleIndex <= bottomItemIndex; n++, topVisibleIndex++)
			{
				if (recreate)
				{
					HeaderItem item = new HeaderItem();
					item.Width = GetItemHeight(topVisibleIndex);
					item.Visible = _oItems[topVisibleIndex].Visible;
					items.Add(item);
				}
				else
				{
					if (n >= items.Count)
						break;
					HeaderItem item = items[n];
					item.Width = GetItemHeight(topVisibleIndex);
					item.Visible = _oItems[topVisibleIndex].Visible;
				}
			}
			if (recreate)
				((ISupportInitialize)_guide).EndInit();
		}
		#endregion

		#region RecalcLayout
		public virtual void RecalcLayout()
		{
			RecalcLayout(RecalcLayoutFlags.Normal);
		}

		/// <summary>
		/// Returns at once when already running or when CanUpdate is false, so calls reached during
		/// the pass do nothing. If showing or hiding a scroll bar changed anything, contents are
		/// computed again; a change or AlwaysRefresh invalidates the control, otherwise only the
		/// guide is refreshed.
		/// </summary>
		protected virtual void RecalcLayout(RecalcLayoutFlags flags)
		{
			if (this.GetState(StateFlags.InsideRecalcLayout) || !this.CanUpdate)
				return;
			SetState(StateFlags.InsideRecalcLayout, true);
			
			// auto size columns
			AutoSizeColumns();

			// if either the horz/vert scrollbars visibility change, text must be rewrapped
			//   if any item heights have changed as we never repaint the whole thing by default
			bool changed = RecalcContents();
			if (RecalcComponents())
			{
				changed = true;
				RecalcContents(); // fix tooltips if scrollbar get turned off
			}

			// recalc guide controls if needed
			if (changed || ((flags & RecalcLayoutFlags.AlwaysRefresh) != 0))
				this.RefreshContentsInternal();
			else
				RecalcGuide();

			// done
			SetState(StateFlags.InsideRecalcLayout, false);
		}

		/// <summary>
		/// Returns whether the layout or either scroll bar changed; a vertical bar change re-runs
		/// AutoSizeColumns before the horizontal bar is computed.
		/// </summary>
		private bool RecalcContents()
		{
			if (!this.CanUpdate)
				return false;

			bool ret = _oLayout.RecalcContents();
			StoreBottomItem();

			if (RecalcVertScrollBar())
			{
				AutoSizeColumns();
				ret = true;
			}
			if (RecalcHorzScrollBar())
				ret = true;
			return ret;
		}

		/// <summary>
		/// In card view the range is the number of columns needed to stack all item heights within
		/// the work area height, times CardWidth; otherwise it is the right edge of the last column
		/// in display order. Example: work area 400 wide and last column ending at 550 gives
		/// maximum 549. The range is 0 when everything fits, the offset is clamped to it, and the
		/// bar shows when either is positive.
		/// </summary>
		private bool RecalcHorzScrollBar()
		{
			int oldValue = _horzScrollBar.Value;
			int value = 0;

			Rectangle workArea = this.GetWorkArea();
			bool showHorzScrollBar = false;
			if (this.View == View.Card)
			{
				int columns = 1;
				int width = 0;
				foreach (ListItem item in this.Items)
				{
					// Example: five items of height 40 in a work area 100 high run 40, 80, then
					// wrap at 120, giving 3 columns in all.
					int heigth = GetItemHeight(item);
					width += heigth;
					if (width > workArea.Height)
					{
						width = heigth;
						columns++;
					}
				}

				value = columns * this.CardWidth;
				if (workArea.Width > value)
					value = 0;
			}
			else if (_oColumns.Count > 0)
			{
				Rectangle last = GetColumnRectInternal(ColumnIndexToOrder(_oColumns.Count - 1));
				if (workArea.Width >= last.Right)
					value = 0;
				else
					value = last.Right - 1;
			}

			// check
			if (value < 0)
				value = 0;
			if (oldValue > value)
				oldValue = value;
			if (oldValue < 0)
				oldValue = 0;
			if (value > 0 || oldValue > 0)
				showHorzScrollBar = true;

			// refresh scroll bar
			bool ret = false;
			if (_horzScrollBar.Maximum != value)
			{
				ret = true;
				if (_horzScrollBar.Value > value)
					_horzScrollBar.Value = value;
				_horzScrollBar.Maximum = value;
			}
			// Layouts that cannot scroll horizontally hide the bar and reset the offset to 0 after
			// the range has been stored.
			if (!_oLayout.CanShowHorzScrollBar)
			{
				showHorzScrollBar = false;
				oldValue = 0;
			}
			if (_horzScrollBar.Value != oldValue)
			{
				ret = true;
				_horzScrollBar.Value = oldValue;
			}
			if (this.GetState(StateFlags.HorizontalVisible) != showHorzScrollBar)
			{
				ret = true;
				this.SetState(StateFlags.HorizontalVisible, showHorzScrollBar);
				_horzScrollBar.Visible = showHorzScrollBar;
			}
			if (showHorzScrollBar)
			{
				_horzScrollBar.LargeChange = this.GetHorzPageSize();
				_horzScrollBar.SmallChange = this.GetHorzPageSize();
				if (_horzScrollBar.LargeChange > _horzScrollBar.Maximum)
					_horzScrollBar.LargeChange = _horzScrollBar.Maximum;
				if (_horzScrollBar.SmallChange > _horzScrollBar.Maximum)
					_horzScrollBar.SmallChange = _horzScrollBar.Maximum;
			}
            return ret;
		}

		/// <summary>
		/// Shares the work area width left after the fixed columns among visible AutoSize columns,
		/// each getting its InitialWidth plus an equal share. Fixed columns count at their Width,
		/// auto-sized ones at InitialWidth. When nothing is left over, auto-sized columns fall back
		/// to InitialWidth. Nothing is done in design mode.
		/// </summary>
		private bool AutoSizeColumns()
		{
			if (this.DesignMode)
				return false;
			bool ret = false;
			int columns = Columns.Count;
			if (columns == 0)
				return ret;
			int width = this.GetWorkArea().Width;
			int totalIgnoreWidth = 0, autoSizeCount = 0;
			// get totals
			foreach (ListColumn column in (ArrayList)this.Columns)
			{
				if (column.Visible)
				{
					if (column.AutoSize)
					{
						autoSizeCount++;
						totalIgnoreWidth += column.InitialWidth;
					}
					else
						totalIgnoreWidth += column.Width;
				}
			}
			// do auto size calc'ing
			if (autoSizeCount == 0)
				return ret;
			// Example: width 501, fixed columns 150 and two auto-sized columns of 50 give 251
			// spare, a share of 125, and the last column, when it is auto-sized and visible, takes
			// the remaining 1 for 176.
			int sizePer = (width - totalIgnoreWidth) / autoSizeCount;
			for (int n = 0; n < columns; n++)
			{
				ListColumn c = this.Columns[n];
				if (c.AutoSize && c.Visible)
				{
					int w = c.InitialWidth;
					if (sizePer > 0)
					{
						w += sizePer;
						if (n == columns - 1)
							w += width - totalIgnoreWidth - sizePer * autoSizeCount;
					}
					c.Width = w;
				}
			}

			return ret;
		}

		/// <summary>
		/// Counts visible items before index, so hidden rows do not count. Example: five items with
		/// item 1 hidden give 2 for index 3.
		/// </summary>
		private int IndexToVisibleIndex(int index)
		{
			// return -1 if item at index is not visable
			try
			{
				if (!Items[index].Visible)
					return -1;
			}
			catch (ArgumentOutOfRangeException)
			{
				return -1;
			}
			int res = 0;
			for (int n = 0; n < index; n++)
				if (Items[n].Visible)
					res++;
			return res;
		}

		/// <summary>
		/// Settles TopItem and the paging scroll bar. The range is Items.ScrollRange when paged, or
		/// the last row index, and it returns true when the maximum, the top item or the bar's
		/// visibility changed.
		/// </summary>
		private bool RecalcVertScrollBar()
		{
			int across = _oLayout.ItemsAcross;
			// The vertical position is tracked as the index of the top item; moving up one row
			// steps back by the number of items across.
			int oldValue = this.TopItem;
			int value = 0;
			bool showVertScrollBar = false;
			Rectangle workArea = this.GetWorkArea();
			int bottomItem = this.BottomItem;
			int pageSize = this.GetVertPageSize();

			// fix near the end of list to top
			if (bottomItem > 0 && bottomItem > this.TopItem && _oLayout.CanShowVertScrollBar)
			{
				Rectangle rect = GetItemRect(Items[bottomItem], oldValue, workArea);
				if (rect.Bottom < workArea.Bottom)
				{
					// When the last shown item ends above the work area bottom, the top steps back
					// a row while the preceding row fits in the gap. Example: a gap of 40, rows 16
					// high and one across step back twice, 40 to 24 to 8.
					if (oldValue != 0)
					{
						int remainder = workArea.Bottom - rect.Bottom;
						int itemCount = Items.Count;
						while (oldValue > 0)
						{
							int height;
							if (oldValue >= itemCount)
								height = DefaultItemHeight;
							else
								height = GetItemHeight(oldValue - 1);
							if (height > remainder)
								break;
							remainder -= height;
							oldValue -= across;
						}
					}
					// With the walk at the first item everything is in view, so the bottom item
					// becomes -1 and the paged size check below measures zero rows.
					if (oldValue == 0)
						bottomItem = -1; // none visible
				}
			}

			int maximum;
			// get upper bounds of values for scroll bar settings
			if (AllowPaging)
			{
				maximum = Items.ScrollRange;
				_pagingScrollBar.ShowStandard = false;
				_pagingScrollBar.ShowExtended = true;
			}
			else
			{
				_pagingScrollBar.ShowStandard = true;
				_pagingScrollBar.ShowExtended = false;
				maximum = -1;
				if (_oItems != null)
					maximum = _oItems.Count - 1;
				// Example: 25 items three across give 24 / 3 = 8; an empty list gives -1, clamped
				// to 0 below.
				maximum /= across;
			}

			// initialize value
			value = oldValue;
			// From here, oldValue holds the visible position of the top item among the visible
			// items, and value keeps the original top item index; hidden rows above the top do not
			// move the thumb.
			oldValue = IndexToVisibleIndex(oldValue);

			// check and store
			if (maximum < 0)
				maximum = 0;
			if (!AllowPaging && oldValue > maximum)
				oldValue = maximum;
			if (oldValue < 0)
				oldValue = 0;
			if (oldValue > 0)
				showVertScrollBar = true;
			else if (maximum > 0)
			{
				if (AllowPaging)
				{
					// don't show scrollbar when list won't need it if it is paged
					if (oldValue == 0 && GetPreferredSize(bottomItem + 1).Height < workArea.Height)
						showVertScrollBar = false;
					else
						showVertScrollBar = true;
				}
				else if (_oItems != null && _oItems.Count > 0)
				{
					// Without paging the bar is needed when the last visible item, found by
					// scanning back past hidden ones, is off screen or cut by an edge; a list
					// whose only visible item is item 0 needs none.
					int index = _oItems.Count - 1;
					for ( ; index >= 0 && !Items[index].Visible; index--)
						{}
					if (index > 0)
					{
						if (GetItemRect(Items[index], value, workArea) == Rectangle.Empty || IsItemPartiallyVisible(index))
							showVertScrollBar = true;
					}
				}
			}

			bool ret = false;
			// set the scroll bars values
			if (_pagingScrollBar.Maximum != maximum)
			{
				ret = true;
				if (_pagingScrollBar.Value > maximum)
					_pagingScrollBar.Value = maximum;
				_pagingScrollBar.Maximum = maximum;
			}
			if (!_oLayout.CanShowVertScrollBar)
			{
				showVertScrollBar = false; 
				if (this.View != View.Card)
					oldValue = 0;
			}
			// TopItem takes the walked-back index in value, not the clamped visible position, so
			// the view moves up to close the gap.
			if (this.TopItem != value)
			{
				ret = true;
                this.TopItem = value;
			}
			// show or hide based on AlwaysShowVerticalScrollBar property
			if (!showVertScrollBar)
			{
				// AlwaysShowVerticalScrollBar keeps an unneeded bar visible but disabled; a needed
				// bar is re-enabled.
				if (this.AlwaysShowVerticalScrollBar)
				{
					showVertScrollBar = true;
					_pagingScrollBar.Enabled = false;
				}
			}
			else if (!_pagingScrollBar.Enabled)
				_pagingScrollBar.Enabled = true;
			// set paging scroll bar visibility
			if (GetState(StateFlags.VerticalVisible) != showVertScrollBar)
			{
				ret = true;
				SetState(StateFlags.VerticalVisible, showVertScrollBar);
				_pagingScrollBar.Visible = showVertScrollBar;
			}
			// set upper laual values if necessary
			if (showVertScrollBar && pageSize > 0)
			{
				// A paged list's large change equals its small change; otherwise it is one page of
				// rows, capped by Maximum.
				if (AllowPaging)
					_pagingScrollBar.LargeChange = _pagingScrollBar.SmallChange;
				else
				{
					_pagingScrollBar.LargeChange = pageSize;
					if (_pagingScrollBar.LargeChange > _pagingScrollBar.Maximum)
						_pagingScrollBar.LargeChange = _pagingScrollBar.Maximum;
				}
			}

			return ret;
		}

		/// <summary>
		/// Returns the collection index of the column whose Order equals the given display
		/// position, or the argument itself when none matches.
		/// </summary>
		private int ColumnIndexToOrder(int index)
		{
			for (int n = 0, columnCount = _oColumns.Count; n < columnCount; n++)
			{
				if (_oColumns[n].Order == index)
					return n;
			}
			// if not found, return id passed in
			return index;
		}

		/// <summary>
		/// Row views count an item visible when its top lies inside the work area; card view needs
		/// its rectangle, shifted by the horizontal offset, to fit between the left and right
		/// edges.
		/// </summary>
		private bool IsItemVisible(int item)
		{
			bool ret = false;
			Rectangle workArea = this.GetWorkArea();
			// check
			Rectangle itemRect = GetItemRect(item);
			if (!itemRect.IsEmpty)
			{
				if (this.View == View.Card)
				{
					itemRect = GetClientRect(itemRect);
					if (itemRect.Left >= workArea.Left && itemRect.Right < workArea.Right)
						ret = true;
				}
				else
				{
					if (itemRect.Top >= workArea.Top && itemRect.Top < workArea.Bottom)
						ret = true;
				}
			}
			return ret;
		}

		private bool IsItemPartiallyVisible(int item)
		{
			try
			{
				return IsItemPartiallyVisible(Items[item]);
			}
			catch (ArgumentOutOfRangeException)
			{
				return false;
			}
		}

		private bool IsItemPartiallyVisible(ListItem item)
		{
			return IsItemPartiallyVisible(item, this.TopItem);
		}

		/// <summary>
		/// True when the item crosses one edge: it starts above the work area and ends inside, or
		/// starts at or below the top and ends past the bottom; card view tests left and right
		/// after the horizontal offset. Empty rectangles give false.
		/// </summary>
		private bool IsItemPartiallyVisible(ListItem item, int top)
		{
			Rectangle workArea = this.GetWorkArea();
			Rectangle itemRect = GetItemRect(item, top, workArea);
			if (itemRect.IsEmpty)
				return false;
			if (this.View == View.Card)
			{
				itemRect = GetClientRect(itemRect);
				return itemRect.Left < workArea.Left && itemRect.Right < workArea.Right ||
					   itemRect.Left >= workArea.Left && itemRect.Right > workArea.Right;
			}

			return itemRect.Top < workArea.Top && itemRect.Bottom < workArea.Bottom ||
				   itemRect.Top >= workArea.Top && itemRect.Bottom > workArea.Bottom;
		}

		private bool IsSubItemPartiallyVisible(int item, int subItem)
		{
			return IsSubItemPartiallyVisible(Items[item].SubItems[subItem]);
		}

		private bool IsSubItemPartiallyVisible(ListSubItem subItem)
		{
			return IsSubItemPartiallyVisible(subItem, this.TopItem);
		}

		/// <summary>
		/// Uses the item's row with the column's horizontal extent and tests the same edge
		/// crossings on both axes.
		/// </summary>
		private bool IsSubItemPartiallyVisible(ListSubItem subItem, int top)
		{
			Rectangle workArea = this.GetWorkArea();
			Rectangle subItemRect = GetSubItemRect(subItem, top);
			if (subItemRect.IsEmpty)
				return false;
			Rectangle columnRect = GetColumnRect(subItem.Index, workArea);
			subItemRect = new Rectangle(columnRect.Left, subItemRect.Top, columnRect.Width, subItemRect.Height);
			return  subItemRect.Top < workArea.Top && subItemRect.Bottom < workArea.Bottom ||
					subItemRect.Top >= workArea.Top && subItemRect.Bottom > workArea.Bottom ||
					subItemRect.Left < workArea.Left && subItemRect.Right < workArea.Right ||
					subItemRect.Left >= workArea.Left && subItemRect.Right > workArea.Right;
		}

		private void StoreBottomItem()
		{
			_iBottomItem = CalcBottomItem();
		}

		private int CalcBottomItem()
		{
			return CalcBottomItem(this.TopItem);
		}

		/// <summary>
		/// Returns the index of the last item shown when the list starts at top, a partly cut one
		/// included; a data-bound list returns -1 in design mode. An unpaged single-column list
		/// first jumps ahead: work area Y 0, height 160, rows 16 high and top 20 start at 160 / 16
		/// - 1 + 20 = 29 when that index exists. Items are then checked one by one, stopping after
		/// a full row reaching the bottom or, in card view, at an item past the right edge; running
		/// off the list steps back to the last index.
		/// </summary>
		private int CalcBottomItem(int top)
		{
			if (this.DesignMode && _oDataSource != null)
				return -1;
			Rectangle workArea = this.GetWorkArea();
			int n = top;
			int across = _oLayout.ItemsAcross;
			int col = across;
			int count;
			// shortcut when just verti-small-list view
			if (!AllowPaging)
			{
				count = _oItems.Count;
				if (count > 0 && across == 1)
				{
					try
					{
						ListItem item = _oItems[top];
						if (item != null)
						{
							Rectangle rect = GetItemRect(item, top, workArea);
							if (rect.Height > 0)
							{
								int index = (workArea.Y + workArea.Height)
									/ rect.Height - 1 + top;
								if (index < count)
									n = index;
							}
						}
					}
					catch (ArgumentOutOfRangeException)
					{
					}
				}
			}
			else
				count = -1;
			while (true)
			{
				// get item
				ListItem item = null;
				bool stop = false;
				try
				{
					// Paged lists use -1 as count so this test never matches and the end is found
					// through a null item or a range exception.
					if (n == count)
						stop = true; // avoid search
					else
						item = _oItems[n];
					if (item == null)
						stop = true;
				}
				catch (IndexOutOfRangeException)
				{
					stop = true;
				}
				catch (ArgumentOutOfRangeException)
				{
					stop = true;
				}
				if (stop)
				{
					item = null;
					n--;
					break;
				}

				// check item
				if (item.Visible)
				{
					Rectangle rect = GetItemRect(item, top, workArea);
					Rectangle clientRect = GetClientRect(rect);
					if (clientRect.IsEmpty)
					{
						n--;
						break;
					}
					if (this.View == View.Card)
					{
						if (clientRect.Left >= workArea.Right)
							break;
					}
					else
					{
						if (--col == 0)
						{
							if (clientRect.Bottom >= workArea.Bottom)
								break;
							col = across;
						}
					}
				}

				// move next
				n++;
			}

			return n;
		}
		#endregion

		#region GetColumnRect
		public virtual Rectangle GetColumnRect(int column)
		{
			return GetColumnRect(column, GetWorkArea());
		}

		/// <summary>
		/// Shifts the header's column rectangle to the work area's left edge minus the horizontal
		/// offset. Example: header x 120, work area left 2, offset 50 gives x 72. Out-of-range
		/// columns give an empty rectangle.
		/// </summary>
		internal Rectangle GetColumnRect(int column, Rectangle workArea)
		{
			Rectangle rect = GetColumnRectInternal(column);
			if (!rect.IsEmpty)
				rect.Offset(workArea.Left - _horzScrollBar.Value, 0);
			return rect;
		}

		private Rectangle GetColumnRectInternal(int column)
		{
			if (column < 0 || column >= this._header.Items.Count)
				return Rectangle.Empty;
			return _header.GetItemRect(column);
		}
		#endregion

		#region GetSubItemRect
		public virtual Rectangle GetSubItemRect(int item, int subItem)
		{
			try
			{
				return GetSubItemRect(Items[item].SubItems[subItem]);
			}
			catch (ArgumentOutOfRangeException)
			{
				return Rectangle.Empty;
			}
		}

		protected Rectangle GetSubItemRect(ListSubItem subItem)
		{
			return GetSubItemRect(subItem, this.TopItem);
		}

		/// <summary>
		/// Column layouts take the column's horizontal extent and widen it across spanned columns.
		/// Vertical sub-item layouts stack each sub-item as a DefaultItemHeight row below the item
		/// top, later ones indented past the first column and present only while the item is
		/// expanded: item top 100 puts sub-item 2 at 132. Layouts showing only the first sub-item
		/// return the item rectangle.
		/// </summary>
		private Rectangle GetSubItemRect(ListSubItem subItem, int top)
		{
			Rectangle itemRect = GetItemRect(subItem.ListItem, top);
			// if item doesn't start on screen, don't do anything
			if (itemRect.IsEmpty)
				return itemRect;
			if (!_oLayout.CanOnlyShowFirstSubItem)
			{
				if (!_oLayout.ShowSubItemsVertically)
				{
					Rectangle columnRect = GetColumnRect(subItem.Index);
					itemRect = new Rectangle(columnRect.Left, itemRect.Top, columnRect.Width, itemRect.Height);
					AdjustSubItemRectForSpan(subItem, ref itemRect);
				}
				else
				{
					if (subItem.Index > 0 && !subItem.ListItem.Expanded)
						return Rectangle.Empty;
					int height = this.DefaultItemHeight;
					int top2 = itemRect.Top + subItem.Index * this.DefaultItemHeight;
					int left = itemRect.Left;
					int width = itemRect.Width;
					left += GetColumnRect(0).Left;
					if (subItem.Index > 0)
					{
						left += Columns[0].Width;
						width -= Columns[0].Width;
					}
					itemRect = new Rectangle(left, top2, width, height);
				}
			}
			return itemRect;
		}

		/// <summary>
		/// Adds the next column's width only while it also holds the next Order value, so a span
		/// covers columns adjacent on screen; a column out of sequence still uses up one of the
		/// span.
		/// </summary>
		internal void AdjustSubItemRectForSpan(ListSubItem subItem, ref Rectangle rect)
		{
			if (subItem.Span > 1)
			{
				ListColumnCollection colCol = Columns;
				int colIndex = colCol[subItem.Index].Order;
				int span = subItem.Span;
				int workingColIndex = subItem.Index;
				while (--span > 0)
				{
					workingColIndex++;
					colIndex++;
					if (colCol[workingColIndex].Order == colIndex)
					{
						Rectangle colRect = this.GetColumnRect(workingColIndex);
						rect.Size = new Size(rect.Width + colRect.Width, rect.Height);
					}
				}
			}
		}

		/// <summary>
		/// Narrows the sub-item rectangle by the menu check width plus 2 when check boxes show and
		/// by the tree indentation, measures the text with the StringFormat of a ListPaintSubItem
		/// set up for this sub-item, then aligns a rectangle of the measured size within the space.
		/// </summary>
		protected virtual Rectangle GetSubItemTextRect(ListSubItem subItem)
		{
			Rectangle rect = this.GetSubItemRect(subItem);
			if (this.ShowCheckBoxes)
			{
				Size size = SystemInformation.MenuCheckSize;
				rect.Width -= size.Width + 2;
			}
			if (this.ShowAsTreeViewInternal)
				rect.Width -= subItem.ListItem.IndentationLevel * TREEVIEW_INDENT_WIDTH;
			ListPaintSubItem lp = new ListPaintSubItem(new ListPaintItem(new ListPaint(this, null)));
			lp.ListPaintItem.ListItem = subItem.ListItem;
			lp.ListSubItem = subItem;
			Size size2;
			using (Graphics g = this.CreateGraphics())
				size2 = Size.Ceiling(g.MeasureString(subItem.Text, subItem.Font, new SizeF(rect.Width, rect.Height), lp.StringFormat));
			lp.AdjustRectForAlignment(ref rect, size2.Width, size2.Height);
			rect.Size = size2;
			return rect;
		}
		#endregion

		#region GetItemRect
		public virtual Rectangle GetItemRect(int item)
		{
			return GetItemRect(Items[item]);
		}

		private Rectangle GetItemRect(int item, int top)
		{
			return GetItemRect(Items[item], top);
		}

		protected Rectangle GetItemRect(ListItem item)
		{
			return GetItemRect(item, this.TopItem);
		}

		private Rectangle GetItemRect(ListItem item, int top)
		{
			return GetItemRect(item, top, GetWorkArea());
		}

		/// <summary>
		/// Walks items from top until it reaches the requested one. Row views fill rows of
		/// ItemsAcross, moving left by item width and down a row after each full row, and give up
		/// once a row starts past the bottom; card view stacks items and wraps to a new column when
		/// one would pass the work area height. top2 ends at the item's bottom. Example: top 0, one
		/// across, rows 16 high put item 2 at Y 32.
		/// </summary>
		private Rectangle GetItemRect(ListItem item, int top, Rectangle workArea)
		{
			int index = item.Index;
			if (index < top) // item will never be visible is this case
				return Rectangle.Empty;
			if (!item.Visible)
				return Rectangle.Empty;

			Rectangle ret;
			// init vars
			int n = top;
			int top2 = workArea.Top;
			int left = workArea.Left;
			int across = _oLayout.ItemsAcross;
			int col = across;
			// loop thru
			while (true)
			{
				// get item
				try
				{
					item = _oItems[n];
				}
				catch (ArgumentOutOfRangeException)
				{
					return Rectangle.Empty;
				}
				// calc loc
				if (item.Visible)
				{
					int height = GetItemHeight(item);
					if (this.View == View.Card)
					{
						if (top2 + height > workArea.Height && top2 > 0)
						{
							left += GetItemWidth(item);
							top2 = height;
						}
						else
							top2 += height;
						// check item
						if (n == index)
							break;
					}
					else
					{
						// check item
						if (n == index)
						{
							top2 += GetItemHeight(item);
							break;
						}
						// calc top & left
						if (top2 - height >= workArea.Bottom)
							return Rectangle.Empty;
						if (--col == 0)
						{
							top2 += GetItemHeight(item);
							left = workArea.Left;
							col = across;
						}
						else
							left += GetItemWidth(item);
					}
				}
				// next item
				n++;
			}

			// get item size
			int itemHeight = GetItemHeight(item);
			ret = new Rectangle(left, top2 - itemHeight, GetItemWidth(item, workArea), itemHeight);

			return ret;
		}
		#endregion

		#region GetClientRect
		/// <summary>
		/// Moves the left edge back by the horizontal offset and widens by the same amount, so the
		/// right edge stays put.
		/// </summary>
		private Rectangle GetClientRect(Rectangle rect)
		{
			return new Rectangle(rect.Left - _horzScrollBar.Value, rect.Top, rect.Width + _horzScrollBar.Value, rect.Height);
		}

		private Rectangle GetClientRect(Rectangle rect, int top)
		{
			// Expresses rect relative to the rectangle of the item at index top.
			return new Rectangle(rect.Left - GetItemRect(top).Left, rect.Top - GetItemRect(top).Top, rect.Width, rect.Height);
		}
		#endregion

		#region GetItemHeight
		internal int GetItemHeight(ListItem item)
		{
			// Every height measured in this layout code comes from the layout object.
			return _oLayout.GetItemHeight(item);
		}
		#endregion

		#region GetItemWidth
		public int GetItemWidth(ListItem item)
		{
			return GetItemWidth(item, this.GetWorkArea());
		}
		#endregion
	}
}
