using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelneLor.Common.Collections;
using BelneLor.Common.Helper;

namespace BelneLor.Common.Controls
{
	/// <summary>
	/// The list's events and the hooks that raise them, its theming and availability, and the
	/// placing of its header, guide and scroll bars.
	/// </summary>
	public partial class List : Control, ISupportInitialize, IAvailability, ISupportsThemes
	{
		#region Events

		public event BeforeItemActivateEventHandler BeforeItemActivate;
		public event ItemActivateEventHandler ItemActivate;
		public event BeforeSelectedIndexChangeEventHandler BeforeSelectedIndexChange;
		public event SelectedIndexChangedEventHandler SelectedIndexChanged;
		public event CheckedIndexChangedEventHandler CheckedIndexChanged;
		public event GuideClickEventHandler GuideClick;
		public event HyperlinkClickEventHandler HyperlinkClick;
		public event ItemSelectedEventHandler ItemSelected;
		public event ColumnClickEventHandler ColumnClick;
		public event ListItemFormatEventHandler Format;
		public event ListPaintEventHandler OwnerDraw;
		public event ItemUpdateEventHandler ItemUpdate;

		/// <summary>
		/// Returns true when a handler cancels the activation.
		/// </summary>
		protected virtual bool OnBeforeItemActivate(int item, int subItem)
		{
			return BeforeItemActivateEventArgs.Invoke(BeforeItemActivate, this, item, subItem);
		}

		protected virtual void OnItemActivate(int item, int subItem)
		{
			ItemActivateEventArgs.Invoke(ItemActivate, this, item, subItem);
		}

		/// <summary>
		/// Returns true when a handler cancels the change of selection.
		/// </summary>
		protected virtual bool OnBeforeSelectedIndexChange(int item, int subItem)
		{
			return BeforeSelectedIndexChangeEventArgs.Invoke(BeforeSelectedIndexChange, this, item, subItem);
		}

		protected virtual void OnSelectedIndexChanged(int item, int subItem)
		{
			SelectedIndexChangedEventArgs.Invoke(SelectedIndexChanged, this, item, subItem);
		}

		protected virtual void OnCheckedIndexChanged(int item, int subItem)
		{
			CheckedIndexChangedEventArgs.Invoke(CheckedIndexChanged, this, item, subItem);
		}

		protected virtual void OnGuideClick(int item, int subItem)
		{
			GuideClickedEventArgs.Invoke(GuideClick, this, item, subItem);
		}

		protected virtual void OnHyperlinkClick(int item, int subItem)
		{
			HyperlinkClickEventArgs.Invoke(HyperlinkClick, this, item, subItem);
		}

		protected virtual void OnItemSelected(int item, int subItem)
		{
			ItemSelectedEventArgs.Invoke(ItemSelected, this, item, subItem);
		}

		protected virtual void OnColumnClick(int column)
		{
			ListColumnClickEventArgs.Invoke(ColumnClick, this, column);
		}

		protected virtual void OnItemUpdate(ListItem item)
		{
			ItemUpdateEventArgs.Invoke(ItemUpdate, this, item);
		}

		/// <summary>
		/// The value of a cell turned into desiredType for showing it: a Format handler may do it,
		/// otherwise FormatValueWorker does.
		/// </summary>
		internal object OnFormat(object value, Type desiredType, int item, int subItem)
		{
			if (ListItemFormatEventArgs.Invoke(Format, this, ref value, desiredType, item, subItem))
			{
				return value;
			}
			return FormatValueWorker(value, desiredType, item, subItem);
		}

		/// <summary>
		/// Converts a value to desiredType; null becomes an empty string, an enum in an
		/// EnumDescription column its Description.
		/// </summary>
		protected virtual object FormatValueWorker(object value, Type desiredType, int item, int subItem)
		{
			if (value == null || value == DBNull.Value)
			{
				return desiredType == _oStringType ? string.Empty : null;
			}
			if (desiredType == _oStringType)
			{
				if (value.GetType().IsEnum && subItem >= 0 && subItem < Columns.Count && Columns[subItem].GetFormatting(ColumnFormatting.EnumDescription))
				{
					System.Reflection.FieldInfo field = value.GetType().GetField(value.ToString());
					if (field != null)
					{
						object[] attributes = field.GetCustomAttributes(typeof(DescriptionAttribute), false);
						if (attributes.Length > 0)
						{
							return ((DescriptionAttribute) attributes[0]).Description;
						}
					}
				}
				return value.ToString();
			}
			return TypeDescriptor.GetConverter(value).ConvertTo(value, desiredType);
		}

		/// <summary>
		/// Lets owner-draw handlers paint a sub item; true when they did and the list must not.
		/// </summary>
		protected virtual bool OnOwnerDraw(Graphics graphics, Rectangle bounds, ListSubItem subItem, ListPaintSubItem paintSubItem)
		{
			return ListPaintEventArgs.Invoke(OwnerDraw, this, graphics, bounds, subItem, paintSubItem);
		}

		internal bool OwnerDrawInternal(Graphics graphics, Rectangle bounds, ListSubItem subItem, ListPaintSubItem paintSubItem)
		{
			return AllowOwnerDraw && OnOwnerDraw(graphics, bounds, subItem, paintSubItem);
		}

		#endregion

		#region Sorting

		/// <summary>
		/// Sorts the items by a column and marks that column, and only it, as sorted.
		/// </summary>
		public virtual void Sort(int column, ListSortDirection direction)
		{
			for (int i = 0; i < Columns.Count; i++)
			{
				Columns[i].Sort = i != column ? SortType.None
					: direction == ListSortDirection.Ascending ? SortType.Ascending : SortType.Descending;
			}
			Items.Sort(column, direction);
			Invalidate();
		}

		#endregion

		#region Themes and availability

		[DefaultValue(true)]
		public bool UseThemes
		{
			get { return GetState(State.UseThemes); }
			set
			{
				if (UseThemes != value)
				{
					SetState(State.UseThemes, value);
					if (value)
						InitTheme();
					else
						DisposeTheme();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// AlwaysUnavailable shows the list blank.
		/// </summary>
		[DefaultValue(AvailabilityState.Available)]
		public AvailabilityState AvailabilityState
		{
			get { return _eAvailabilityState; }
			set
			{
				if (_eAvailabilityState != value)
				{
					_eAvailabilityState = value;
					Invalidate();
				}
			}
		}

		#endregion

		#region State

		private bool GetState(StateFlags flag)
		{
			return (_eState & flag) != 0;
		}

		/// <summary>
		/// Returns whether the flag was set before.
		/// </summary>
		private bool SetState(StateFlags flag, bool set)
		{
			bool old = GetState(flag);
			if (set)
				_eState |= flag;
			else
				_eState &= ~flag;
			return old;
		}

		private void SetState(State state, bool set)
		{
			if (set)
				_state |= state;
			else
				_state &= ~state;
		}

		#endregion

		#region Data source

		/// <summary>
		/// Raised after the list has taken a new data source; the items rebind to it.
		/// </summary>
		public event EventHandler DataSourceChanged;

		protected virtual void OnDataSourceChanged(EventArgs e)
		{
			if (DataSourceChanged != null)
				DataSourceChanged(this, e);
		}

		internal void RefreshDataSource(object dataSource)
		{
			RefreshDataSource(dataSource, false);
		}

		/// <summary>
		/// Takes dataSource as the list's source (again, when force is set, as after a change of
		/// columns): follows its disposal and its currency manager, lets the items rebind, rebuilds
		/// the groups and lays the list out anew.
		/// </summary>
		internal void RefreshDataSource(object dataSource, bool force)
		{
			if (dataSource == _oDataSource && !force)
				return;

			if (_oDataSource is IComponent)
				((IComponent) _oDataSource).Disposed -= _oDataSourceDisposedDelegate;
			if (_oDataSource is IBindingList)
				((IBindingList) _oDataSource).ListChanged -= new ListChangedEventHandler(GroupedList_ListChanged);
			if (_oCurrencyManager != null)
			{
				_oCurrencyManager.PositionChanged -= _oCurrencyManagerPositionChangedDelegate;
				_oCurrencyManager.ItemChanged -= _oCurrencyManagerItemChangedDelegate;
				_oCurrencyManager = null;
			}

			_oDataSource = dataSource;

			if (_oDataSource is IComponent)
				((IComponent) _oDataSource).Disposed += _oDataSourceDisposedDelegate;
			if (_oDataSource != null && UseCurrencyManager && BindingContext != null && !(_oDataSource is IPageNavigator))
			{
				_oCurrencyManager = BindingContext[_oDataSource] as CurrencyManager;
				if (_oCurrencyManager != null)
				{
					_oCurrencyManager.PositionChanged += _oCurrencyManagerPositionChangedDelegate;
					_oCurrencyManager.ItemChanged += _oCurrencyManagerItemChangedDelegate;
				}
			}

			SelectedItems.Clear();
			CheckedItems.Clear();
			_oFocusedItem = null;
			_oFocusedSubItem = null;
			_iTopItem = 0;
			_iBottomItem = RECALC_BOTTOMITEM;
			SyncAllowPaging(_oDataSource);
			OnDataSourceChanged(EventArgs.Empty);
			RebuildGroups();
			RecalcLayout(RecalcLayoutFlags.AlwaysRefresh);
			Invalidate();
		}

		private void DataSource_Disposed(object sender, EventArgs e)
		{
			DataSource = null;
		}

		/// <summary>
		/// A change in a grouped source rebuilds the groups.
		/// </summary>
		private void GroupedList_ListChanged(object sender, ListChangedEventArgs e)
		{
			if (!StringHelper.IsEmpty(GroupMember) && sender == _oDataSource)
			{
				RebuildGroups();
				RecalcLayout(RecalcLayoutFlags.AlwaysRefresh);
			}
		}

		/// <summary>
		/// The currency manager's current row becomes the focused, selected item.
		/// </summary>
		private void CurrencyManager_PositionChanged(object sender, EventArgs e)
		{
			CurrencyManager manager = (CurrencyManager) sender;
			int position = manager.Position;
			if (position >= 0 && position < Items.Count && (FocusedItem == null || FocusedItem.Index != position) && StringHelper.IsEmpty(GroupMember))
			{
				SelectItem(position, 0, SelectItemFlags.EnsureVisible);
			}
		}

		private void CurrencyManager_ItemChanged(object sender, ItemChangedEventArgs e)
		{
			if (e.Index >= 0 && e.Index < Items.Count)
				Items[e.Index].Refresh();
			else
				Invalidate();
		}

		/// <summary>
		/// Column bindings are read again: each column drops its cached property descriptor.
		/// </summary>
		private void OnSyncDataBindings()
		{
			foreach (ListColumn column in (System.Collections.ArrayList) Columns)
				column.ResetPropertyDescriptor();
		}

		/// <summary>
		/// The sort marks follow the source's own sort where the source is sorted.
		/// </summary>
		private void SyncSort()
		{
			IBindingList list = _oDataSource as IBindingList;
			if (list == null || !list.SupportsSorting || !list.IsSorted || list.SortProperty == null)
				return;
			foreach (ListColumn column in (System.Collections.ArrayList) Columns)
			{
				column.Sort = column.ActualValueMember == list.SortProperty.Name
					? (list.SortDirection == ListSortDirection.Ascending ? SortType.Ascending : SortType.Descending)
					: SortType.None;
			}
		}

		/// <summary>
		/// True while a filter limits the source's rows.
		/// </summary>
		public bool IsFiltered
		{
			get
			{
				IBindingListEx list = _oItems as IBindingListEx;
				return list != null && _oItems.SupportsFilteringInternal && list.IsFiltered;
			}
		}

		public void RemoveFilter()
		{
			if (IsFiltered)
			{
				((IBindingListEx) _oItems).RemoveFilter();
				Invalidate();
			}
		}

		#endregion

		#region Item notifications

		/// <summary>
		/// Raised when a value typed into a cell could not be written to its source; a handler
		/// that sets Cancel keeps the exception from being thrown on.
		/// </summary>
		public event ListItemCancelEventHandler SetValueException;

		/// <summary>
		/// Called for each item made for the list (rows, group captions and their members), so a
		/// derived list can prepare it before it is shown.
		/// </summary>
		protected virtual void OnItemAdd(ListItem item)
		{
		}

		internal void OnItemAddInternal(ListItem item)
		{
			OnItemAdd(item);
		}

		/// <summary>
		/// An item dropped from the item cache is no longer shown.
		/// </summary>
		internal void OnItemRemoveInternal(ListItem item)
		{
			if (_oFocusedItem == item)
				_oFocusedItem = null;
		}

		internal void OnItemRefreshInternal(ListItem item)
		{
			OnItemUpdate(item);
			if (item.Index >= 0 && item.Index < Items.Count)
				Invalidate(GetItemRect(item.Index));
		}

		/// <summary>
		/// e is null when a cell that failed before was written successfully. Returns true when
		/// the exception is to be thrown on (no handler cancelled it).
		/// </summary>
		internal bool OnSetValueExceptionInternal(ListSubItem subItem, Exception e)
		{
			Invalidate(GetSubItemRect(subItem));
			if (e == null)
				return false;
			if (SetValueException == null)
				return true;
			ListItemCancelEventArgs args = new ListItemCancelEventArgs(subItem.ListItem.Index, subItem.Index);
			SetValueException(this, args);
			return !args.Cancel;
		}

		#endregion

		#region Selection, focus and search

		/// <summary>
		/// Adds the item to the selection, or in a single-select list makes it the selection;
		/// ListItem.Selected calls it, as deselecting removes it.
		/// </summary>
		internal void SelectItem(ListItem item)
		{
			if (AllowMultiSelectInternal == MultiSelect.None)
				foreach (ListItem other in (ListSelectedItemCollection)SelectedItems.Clone())
					other.Selected = false;
			SelectedItems.Add(item);
		}

		protected bool SelectItem(int item, int subItem, SelectItemFlags flags)
		{
			return SelectItem(item, item, subItem, flags);
		}

		/// <summary>
		/// Takes the focus when the list does not have it; returns true when the list has it.
		/// </summary>
		internal bool EnsureFocused()
		{
			if (!IsFocused && CanFocus)
				Focus();
			return IsFocused;
		}

		/// <summary>
		/// The first item from the focused one on whose focused column text matches s.
		/// </summary>
		private int Find(string s, FindMatchType match)
		{
			if (Items.Count == 0 || Columns.Count == 0)
				return -1;
			int column = FocusedSubItem == null ? 0 : FocusedSubItem.Index;
			int from = FocusedItem == null ? 0 : FocusedItem.Index;
			return Items.Find(column, from, s, match);
		}

		#endregion

		#region Keyboard

		/// <summary>
		/// Moves the focus (and selection) with the arrow, page, Home and End keys; Left and Right
		/// collapse and expand tree items, or move between cells when rows are not selected
		/// whole; Space toggles the focused item's check box. Returns true when the key was used.
		/// </summary>
		private bool ProcessKeyNonPaged(Keys keyData)
		{
			Keys key = keyData & Keys.KeyCode;
			int count = Items.Count;
			if (count == 0)
				return false;
			int focused = FocusedItem == null ? -1 : FocusedItem.Index;
			int subItem = FocusedSubItem == null ? 0 : FocusedSubItem.Index;
			int target;
			bool forwards;
			switch (key)
			{
			case Keys.Space:
				if (_oFocusedItem != null && ShowCheckBoxes && _oFocusedItem.AllowCheck)
				{
					_oFocusedItem.Checked = !_oFocusedItem.Checked;
					return true;
				}
				return false;
			case Keys.Up:
				target = focused - 1;
				forwards = false;
				break;
			case Keys.Down:
				target = focused + 1;
				forwards = true;
				break;
			case Keys.PageUp:
				target = Math.Max(0, focused - GetVertPageSize());
				forwards = false;
				break;
			case Keys.PageDown:
				target = Math.Min(count - 1, focused + GetVertPageSize());
				forwards = true;
				break;
			case Keys.Home:
				target = 0;
				forwards = true;
				break;
			case Keys.End:
				target = count - 1;
				forwards = false;
				break;
			case Keys.Left:
			case Keys.Right:
				if (_oFocusedItem == null)
					return false;
				if (ShowAsTreeViewInternal && _oFocusedItem.HasChildren && _oFocusedItem.Expanded != (key == Keys.Right))
				{
					_oFocusedItem.Expanded = key == Keys.Right;
					RecalcLayout(RecalcLayoutFlags.AlwaysRefresh);
					return true;
				}
				if (FullRowSelect || _oLayout.CanOnlySelectFirstSubItem)
					return false;
				subItem += key == Keys.Right ? 1 : -1;
				if (subItem < 0 || subItem >= _oFocusedItem.SubItems.Count
					|| !AdjustSubItemToNextValidSubItem(_oFocusedItem, ref subItem, key == Keys.Right))
					return false;
				return SelectItem(focused, subItem, SelectItemFlags.EnsureVisible);
			default:
				return false;
			}
			if (target < 0)
				target = 0;
			if (target >= count)
				target = count - 1;
			if (!AdjustToNextValidItem(ref target, forwards))
				return false;
			return SelectItem(target, subItem, SelectItemFlags.EnsureVisible);
		}

		#endregion

				#region Tooltips, timers and progress

		/// <summary>
		/// Shows the tooltip of a sub item, or none.
		/// </summary>
		private void SetToolTip(ListSubItem subItem)
		{
			_oToolTipSubItem = subItem;
			if (_oToolTip != null)
				_oToolTip.SetToolTip(this, subItem == null ? null : subItem.ToolTip);
		}

		private void KillTimer()
		{
			if (_oTimer != null)
			{
				_oTimer.Stop();
				_oTimer.Dispose();
				_oTimer = null;
			}
		}

		/// <summary>
		/// Shows text over the list from a worker thread until EndProgress, when a long job (such
		/// as a sort) takes a while.
		/// </summary>
		internal void BeginProgress(string text)
		{
			EndProgress();
			_oProgressIndicator = new ProgressIndicator(this, text);
			_oProgressThread = new System.Threading.Thread(new System.Threading.ThreadStart(_oProgressIndicator.ThreadProc));
			_oProgressThread.IsBackground = true;
			_oProgressThread.Start();
		}

		internal void EndProgress()
		{
			if (_oProgressIndicator == null)
				return;
			bool invalidate = _oProgressIndicator.OwnerRequiresInvalidate;
			_oProgressIndicator.Owner = null;
			_oProgressThread.Join();
			_oProgressIndicator = null;
			_oProgressThread = null;
			if (invalidate)
				Invalidate();
		}

		/// <summary>
		/// The rubber band drawn while items are selected by dragging the mouse.
		/// </summary>
		private void PaintSelectionRectangle(Graphics g)
		{
			if (_oSelectionRect.Width < MIN_SELECTION_RECT_WIDTH || _oSelectionRect.Height < MIN_SELECTION_RECT_HEIGHT)
				return;
			using (SolidBrush brush = new SolidBrush(Color.FromArgb(SELECTION_RECT_ALPHA, SystemColors.Highlight)))
				g.FillRectangle(brush, _oSelectionRect);
			g.DrawRectangle(SystemPens.Highlight, _oSelectionRect);
		}

		#endregion

		#region Geometry

		/// <summary>
		/// The area the items are drawn in: the client area inside the border, below the header,
		/// right of the guide and clear of the visible scroll bars.
		/// </summary>
		internal Rectangle GetWorkArea()
		{
			Rectangle rect = ClientRectangle;
			if (_eBorderStyle == BorderStyle.FixedSingle)
				rect.Inflate(-1, -1);
			if (ShowHeader && _oLayout != null && _oLayout.CanShowHeader)
			{
				rect.Y += _header.Height;
				rect.Height -= _header.Height;
			}
			if (ShowGuide)
			{
				rect.X += _guide.Width;
				rect.Width -= _guide.Width;
			}
			if (GetState(StateFlags.VerticalVisible))
				rect.Width -= _pagingScrollBar.Width;
			if (GetState(StateFlags.HorizontalVisible))
				rect.Height -= _horzScrollBar.Height;
			if (CanShowTotals)
				rect.Height -= DefaultItemHeight;
			if (rect.Width < 0)
				rect.Width = 0;
			if (rect.Height < 0)
				rect.Height = 0;
			return rect;
		}

		/// <summary>
		/// The totals row, below the items.
		/// </summary>
		protected Rectangle GetTotalsRectangle()
		{
			Rectangle workArea = GetWorkArea();
			return new Rectangle(workArea.Left, workArea.Bottom, workArea.Width, CanShowTotals ? DefaultItemHeight : 0);
		}

		/// <summary>
		/// The number of whole items that fit in the work area.
		/// </summary>
		private int GetVertPageSize()
		{
			int height = DefaultItemHeight;
			if (height <= 0)
				return 1;
			return Math.Max(1, GetWorkArea().Height / height);
		}

		/// <summary>
		/// One horizontal scroll step: the work area's width.
		/// </summary>
		private int GetHorzPageSize()
		{
			return Math.Max(1, GetWorkArea().Width);
		}

		private int GetItemWidth(ListItem item, Rectangle workArea)
		{
			return _oLayout.GetItemWidth(item, workArea);
		}

		private int GetItemHeight(int item)
		{
			return GetItemHeight(Items[item]);
		}

		#endregion

		#region Layout of the parts

		/// <summary>
		/// Places the header above the work area, the guide at its left and the scroll bars at its
		/// right and bottom, each shown only where it is wanted. Returns true when the header
		/// appeared or went, which changes the work area.
		/// </summary>
		protected virtual bool RecalcComponents()
		{
			Rectangle client = ClientRectangle;
			if (_eBorderStyle == BorderStyle.FixedSingle)
				client.Inflate(-1, -1);
			bool vert = GetState(StateFlags.VerticalVisible);
			bool horz = GetState(StateFlags.HorizontalVisible);
			int vertWidth = vert ? _pagingScrollBar.Width : 0;
			int horzHeight = horz ? _horzScrollBar.Height : 0;
			int guideWidth = ShowGuide ? _guide.Width : 0;

			bool showHeader = ShowHeader && _oLayout.CanShowHeader;
			bool changed = _header.Visible != showHeader;
			_header.Visible = showHeader;
			int top = client.Top;
			if (showHeader)
			{
				_header.Bounds = new Rectangle(client.Left + guideWidth - _horzScrollBar.Value, client.Top, client.Width - guideWidth - vertWidth + _horzScrollBar.Value, _header.Height);
				top += _header.Height;
			}
			_guide.Visible = ShowGuide;
			if (ShowGuide)
				_guide.Bounds = new Rectangle(client.Left, client.Top, guideWidth, client.Height - horzHeight);

			_pagingScrollBar.Visible = vert;
			if (vert)
				_pagingScrollBar.Bounds = new Rectangle(client.Right - vertWidth, top, vertWidth, client.Bottom - top - horzHeight);
			_horzScrollBar.Visible = horz;
			if (horz)
				_horzScrollBar.Bounds = new Rectangle(client.Left + guideWidth, client.Bottom - horzHeight, client.Width - guideWidth - vertWidth, horzHeight);
			bool corner = vert && horz;
			_sizingScrollBar.Visible = corner;
			if (corner)
				_sizingScrollBar.Bounds = new Rectangle(client.Right - vertWidth, client.Bottom - horzHeight, vertWidth, horzHeight);
			return changed;
		}

		/// <summary>
		/// The list lays itself out only while it is shown (CanUpdate), so showing it places its parts.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			SetState(StateFlags.Visible, Visible);
			base.OnVisibleChanged(e);
			RecalcLayout();
		}

		#endregion

		#region Part events

		private void _header_ItemClick(object sender, ItemEventArgs e)
		{
			OnColumnClick(e.Item);
			// A click on a sortable column sorts by it, ascending first, then the other way.
			if (AllowSort && e.Item >= 0 && e.Item < Columns.Count && Columns[e.Item].Sortable)
			{
				ListSortDirection direction = Columns[e.Item].Sort == SortType.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
				Sort(e.Item, direction);
			}
		}

		private void _header_ItemChanged(object sender, ItemEventArgs e)
		{
			RecalcLayout(RecalcLayoutFlags.AlwaysRefresh);
		}

		private void _header_TrackItem(object sender, ItemCancelEventArgs e)
		{
			e.Cancel = AllowColumnSize == Tracking.None;
		}

		private void _header_EndTrackItem(object sender, ItemEventArgs e)
		{
			if (e.Item >= 0 && e.Item < Columns.Count)
				Columns[e.Item].InitialWidth = Columns[e.Item].Width;
			RecalcLayout(RecalcLayoutFlags.AlwaysRefresh);
		}

		private void _header_EndDragItem(object sender, ItemCancelEventArgs e)
		{
			e.Cancel = !AllowColumnReorder;
			if (!e.Cancel)
				RecalcLayout(RecalcLayoutFlags.AlwaysRefresh);
		}

		private void _guide_BeginTrackItem(object sender, ItemCancelEventArgs e)
		{
			e.Cancel = AllowItemSize == Tracking.None;
		}

		private void _guide_TrackItem(object sender, ItemCancelEventArgs e)
		{
			e.Cancel = AllowItemSize == Tracking.None;
		}

		/// <summary>
		/// A row resized in the guide takes the guide item's size as its height.
		/// </summary>
		private void _guide_EndTrackItem(object sender, ItemEventArgs e)
		{
			int item = TopItem + e.Item - (ShowHeader ? 1 : 0);
			if (item >= 0 && item < Items.Count && e.Item < _guide.Items.Count)
				Items[item].Height = _guide.Items[e.Item].Width;
			RecalcLayout(RecalcLayoutFlags.AlwaysRefresh);
		}

		/// <summary>
		/// The header row of the guide cannot be resized or clicked.
		/// </summary>
		private void _guide_HitTestItem(object sender, ItemHitTestEventArgs e)
		{
			e.Cancel = ShowHeader && e.Item == 0;
		}

		private void pagingScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			if (AllowPaging)
			{
				switch (e.Type)
				{
				case ScrollEventType.First:
					Navigate(PageNavigation.JumpFirst, null);
					return;
				case ScrollEventType.Last:
					Navigate(PageNavigation.JumpLast, null);
					return;
				}
			}
			TopItem = e.NewValue * _oLayout.ItemsAcross;
		}

		private void horzScrollBar_ValueChanged(object sender, EventArgs e)
		{
			RecalcComponents();
			Invalidate();
		}

		private void horzScrollBar_Scroll(object sender, ScrollEventArgs e)
		{
			Invalidate();
		}

		/// <summary>
		/// The vertical scroll bar follows the top item.
		/// </summary>
		private void OnVertScrollBarChanged()
		{
			OnVertScrollBarChanged(_iTopItem / _oLayout.ItemsAcross);
		}

		private void OnVertScrollBarChanged(int value)
		{
			if (value >= _pagingScrollBar.Minimum && value <= _pagingScrollBar.Maximum && _pagingScrollBar.Value != value)
				_pagingScrollBar.Value = value;
			_iBottomItem = RECALC_BOTTOMITEM;
			RecalcLayout(RecalcLayoutFlags.AlwaysRefresh);
			Invalidate();
		}

		#endregion

			}
}
