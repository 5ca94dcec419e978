/*
 * Exposes the designer-facing and runtime properties of the List control. Most boolean options are
 * bits in one shared state word, read through GetState and written through SetState. Header, guide
 * and column options are forwarded to the _header/Header and _guide objects. Appearance setters
 * call RefreshContentsInternal and layout-affecting setters call RecalcLayout. Item height, the
 * bottom item and column totals are cached lazily: a value of -1 or null marks the cache stale,
 * and the next read recomputes it. The ShouldSerialize methods tell the designer to write a
 * property only when it differs from the default the method compares against.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using BelneLor.Common.Collections;
using BelneLor.Common.Helper;

namespace BelneLor.Common.Controls
{
    public partial class List : Control, ISupportInitialize, IAvailability, ISupportsThemes
    {
        /// <summary>
        /// Stored as a bit in the shared state word, so it costs no field of its own; the setter
        /// writes only when the value actually changes.
        /// </summary>
        [DefaultValue(false)]
        [Category("Behaviour")]
        public bool AllowAutoSelect
        {
            get
            {
                return GetState(StateFlags.AllowAutoSelect);
            }
            set
            {
                if (AllowAutoSelect != value)
                    SetState(StateFlags.AllowAutoSelect, value);
            }
        }

        [DefaultValue(false)]
        [Category("Behaviour")]
        public bool AllowSort
        {
            get
            {
                return GetState(StateFlags.AllowSort);
            }
            set
            {
                if (AllowSort != value)
                    SetState(StateFlags.AllowSort, value);
            }
        }

        /// <summary>
        /// Lives entirely on the header object, so reading and writing go through Header rather
        /// than the state word.
        /// </summary>
        [DefaultValue(false)]
        [Category("Behaviour")]
        public bool AllowFiltering
        {
            get
            {
                return Header.AllowFiltering;
            }
            set
            {
                if (Header.AllowFiltering != value)
                    Header.AllowFiltering = value;
            }
        }

        [DefaultValue(false)]
        [Category("Behaviour")]
        public bool AllowOwnerDraw
        {
            get
            {
                return GetState(StateFlags.AllowOwnerDraw);
            }
            set
            {
                if (AllowOwnerDraw != value)
                    SetState(StateFlags.AllowOwnerDraw, value);
            }
        }

        [DefaultValue(false)]
        [Category("Behaviour")]
        public bool AllowTabNavigation
        {
            get
            {
                return GetState(StateFlags.AllowTabNavigation);
            }
            set
            {
                if (AllowTabNavigation != value)
                    SetState(StateFlags.AllowTabNavigation, value);
            }
        }

        [DefaultValue(false)]
        [Category("Behaviour")]
        public bool AllowEnterNavigation
        {
            get
            {
                return GetState(StateFlags.AllowEnterNavigation);
            }
            set
            {
                if (AllowEnterNavigation != value)
                    SetState(StateFlags.AllowEnterNavigation, value);
            }
        }

        /// <summary>
        /// Backed by _oGridLineColor; changing it repaints the contents but does not recalculate
        /// the layout.
        /// </summary>
        [Category("Appearance")]
        public Color GridLineColor
        {
            get
            {
                return _oGridLineColor;
            }
            set
            {
                if (_oGridLineColor != value)
                {
                    _oGridLineColor = value;
                    RefreshContentsInternal();
                }
            }
        }

        /// <summary>
        /// The designer writes GridLineColor only when it differs from SystemColors.Control.
        /// </summary>
        public bool ShouldSerializeGridLineColor()
        {
            return _oGridLineColor != SystemColors.Control;
        }

        /// <summary>
        /// Forwards straight to the header's ImageList; no refresh is triggered here.
        /// </summary>
        [DefaultValue(null)]
        [Category("Appearance")]
        public ImageList HeaderImageList
        {
            get
            {
                return _header.ImageList;
            }
            set
            {
                _header.ImageList = value;
            }
        }

        [DefaultValue(null)]
        [Category("Appearance")]
        public ImageList ImageList
        {
            get
            {
                return _oImageList;
            }
            // Resetting _iDefaultItemHeight to -1 invalidates the cached row height, so the next
            // DefaultItemHeight read recalculates it with the new image list in place.
            set
            {
                _oImageList = value;
                _iDefaultItemHeight = -1;
            }
        }

        [DefaultValue(View.List)]
        public View View
        {
            get
            {
                return _eView;
            }
            // Every assignment builds a fresh layout object, even when the view is unchanged, and
            // invalidates the cached item height.
            set
            {
                _eView = value;
                _iDefaultItemHeight = -1;

                switch (_eView)
                {
                    case View.Report:
                        _oLayout = new ReportLayout(this);
                        break;

                    case View.SmallIcon:
                        _oLayout = new SmallIconLayout(this);
                        break;

                    case View.Icon:
                        _oLayout = new IconLayout(this);
                        break;

                    case View.Card:
                        _oLayout = new CardLayout(this);
                        break;

                    // List and any value not matched above share ListLayout.
                    case View.List:
                    default:
                        _oLayout = new ListLayout(this);
                        break;
                }

                // Only in the designer, the view also presets the display flags: List turns
                // full-row select, header and guide on, Report keeps only the header, and every
                // other view turns all three off.
                if (DesignMode)
                {
                    if (_eView == View.List)
                        SetState(StateFlags.FullRowSelect | StateFlags.HeaderVisible | StateFlags.GuideVisible, true);
                    else if (_eView == View.Report)
                    {
                        SetState(StateFlags.FullRowSelect | StateFlags.GuideVisible, false);
                        SetState(StateFlags.HeaderVisible, true);
                    }
                    else
                        SetState(StateFlags.FullRowSelect | StateFlags.HeaderVisible | StateFlags.GuideVisible, false);
                }

                // The cast to object makes this a plain reference test, bypassing any overloaded
                // equality on the collection type, so the layout is rebuilt only once the columns
                // exist.
                if ((object)Columns != null)
                    RecalcLayout(RecalcLayoutFlags.AlwaysRefresh);
            }
        }

        [DefaultValue(View.List)]
        public int CardWidth
        {
            get
            {
                return _iCardWidth;
            }
            // Card layout depends on this width, so a change recalculates the layout once the
            // columns exist.
            set
            {
                if (value != _iCardWidth)
                {
                    _iCardWidth = value;
                    if ((object)Columns != null)
                        RecalcLayout(RecalcLayoutFlags.AlwaysRefresh);
                }
            }
        }

        [Category("Data"), DefaultValue(null), TypeConverter("System.Windows.Forms.Design.DataSourceConverter, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"), RefreshProperties(RefreshProperties.All)]
        public virtual object DataSource
        {
            get
            {
                return _oDataSource;
            }
            // Two paths. In tree mode without a group member the value is used directly as an
            // IList and rebuilt into items. Otherwise a different source is rebound, immediately
            // or after the current update ends.
            set
            {
                // This branch runs on every assignment, even of the same source, and the cast
                // throws InvalidCastException if the value is not an IList.
                if (ShowAsTreeView && StringHelper.IsEmpty(GroupMember))
                {
                    _oTreeDataSource = (IList) value;
                    // Selection, checks and items are cleared first so no stale item stays
                    // selected or checked after the rebuild.
                    SelectedItems.Clear();
                    CheckedItems.Clear();
                    Items.Clear();
                    foreach (object treeItem in _oTreeDataSource)
                    {
                        // Each element becomes a ListItem created with index -1, and OnItemAdd is
                        // raised for it as it is added.
                        ListItem item = new ListItem(this, -1, treeItem);
                        Items.Add(item);
                        OnItemAdd(item);
                    }
                }
                else if (value != _oDataSource)
                {
                    ISynchronizedBindingList list = value as ISynchronizedBindingList;
                    if (list != null)
                    {
                        // A synchronized binding list gets a wrapper around the
                        // SynchronizationContext of the thread that assigns the source, so its
                        // change notifications can be marshalled back to that context.
                        list.SyncWrapper = new SyncWrapperImpl(System.Threading.SynchronizationContext.Current);
                    }
                    // The previous flag value is remembered so a nested assignment leaves it set,
                    // and only the outermost setter clears it again.
                    bool isDataSourceChanging = IsDataSourceChanging;
                    if (!isDataSourceChanging)
                        IsDataSourceChanging = true;

                    // An active filter is removed before the source changes.
                    if (IsFiltered)
                        RemoveFilter();
                    if (IsUpdating)
                    {
                        // The old source's handlers are removed here, because RefreshDataSource
                        // only sees the new source when the update ends.
                        if (_oDataSource is IComponent)
                            ((IComponent) _oDataSource).Disposed -= _oDataSourceDisposedDelegate;
                        if (_oDataSource is IBindingList)
                            ((IBindingList) _oDataSource).ListChanged -= new ListChangedEventHandler(GroupedList_ListChanged);
                        // During an update only the field is swapped and DataSourceChanged is
                        // flagged, so the rebinding can happen when the update ends.
                        _oDataSource = value;
                        SetState(StateFlags.DataSourceChanged, true);
                    }

                    if (!isDataSourceChanging)
                        IsDataSourceChanging = false;
                    // Outside an update the new source is handed to RefreshDataSource straight
                    // away.
                    if (!IsUpdating)
                        RefreshDataSource(value);
                    // The context menu is rebuilt for the new source in both cases.
                    RebuildContextMenu();
                }
            }
        }

        /// <summary>
        /// A guard flag stored in the state word, set around a DataSource change; it lets nested
        /// changes tell that one is already in progress.
        /// </summary>
        internal bool IsDataSourceChanging
        {
            get
            {
                return GetState(StateFlags.DataSourceChanging);
            }
            set
            {
                SetState(StateFlags.DataSourceChanging, value);
            }
        }

        [Category("Data"), DefaultValue(null), TypeConverter("System.Windows.Forms.Design.DataSourceConverter, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"), RefreshProperties(RefreshProperties.All)]
        public virtual IList FixedDataSource
        {
            get
            {
                return _oFixedDataSource;
            }
            // Assigning a different list rebinds the current DataSource, passing true as the extra
            // argument to RefreshDataSource.
            set
            {
                if (_oFixedDataSource != value)
                {
                    _oFixedDataSource = value;
                    RefreshDataSource(DataSource, true);
                }
            }
        }

        /// <summary>
        /// Only stores the flag; nothing here refreshes the display.
        /// </summary>
        [Category("Appearance"), DefaultValue(false)]
        public virtual bool FixedDataSourceFirst
        {
            get
            {
                return GetState(StateFlags.FixedDataSourceFirst);
            }
            set
            {
                SetState(StateFlags.FixedDataSourceFirst, value);
            }
        }

        [DefaultValue(true), Browsable(false)]
        public bool UseCurrencyManager
        {
            get { return GetState(StateFlags.UseCurrencyManager); }
            set { SetState(StateFlags.UseCurrencyManager, value); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Data")]
        public virtual ListItemCollection Items
        {
            get
            {
                return _oItems;
            }
            // The ListChanged handler is moved from the old collection to the new one, so only the
            // current collection notifies the control; either side may be null.
            set
            {
                if (_oItems != null)
                {
                    _oItems.ListChanged -= _oItemsListChangedDelegate;
                }
                _oItems = value;
                if (_oItems != null)
                {
                    _oItems.ListChanged += _oItemsListChangedDelegate;
                }
            }
        }

        /// <summary>
        /// Items are written by the designer only when no DataSource is set.
        /// </summary>
        public bool ShouldSerializeItems()
        {
            return _oDataSource == null;
        }

        [DefaultValue(false)]
        [Category("Appearance")]
        public bool ShowGuide
        {
            get
            {
                return GetState(StateFlags.GuideVisible);
            }
            // Showing or hiding the guide changes the usable area, so the layout is always
            // recalculated.
            set
            {
                if (ShowGuide != value)
                {

                    SetState(StateFlags.GuideVisible, value);
                    RecalcLayout(RecalcLayoutFlags.AlwaysRefresh);
                }
            }
        }

        [DefaultValue(true)]
        [Category("Appearance")]
        public bool ShowContextMenu
        {
            get
            {
                return GetState(StateFlags.ShowContextMenu);
            }
            // The context menu is rebuilt whenever this option flips.
            set
            {
                if (ShowContextMenu != value)
                {

                    SetState(StateFlags.ShowContextMenu, value);
                    RebuildContextMenu();
                }
            }
        }

        [DefaultValue(true)]
        [Category("Appearance")]
        public bool ShowHeader
        {
            get
            {
                return GetState(StateFlags.HeaderVisible);
            }
            // Three steps are needed: the state flag, the header's own visibility, and a layout
            // recalculation so the rows can claim or give back the header's space.
            set
            {
                if (ShowHeader != value)
                {
                    SetState(StateFlags.HeaderVisible, value);
                    _header.Visible = value;
                    RecalcLayout(RecalcLayoutFlags.AlwaysRefresh);
                }
            }
        }

        /// <summary>
        /// Forwards to the guide's Tracking setting.
        /// </summary>
        [DefaultValue(Tracking.Hot)]
        [Category("Behaviour")]
        public virtual Tracking AllowItemSize
        {
            get
            {
                return _guide.Tracking;
            }
            set
            {
                _guide.Tracking = value;
            }
        }

        /// <summary>
        /// AllowCaptionClick, AllowColumnReorder and AllowColumnSize forward to the header's
        /// AllowClick, AllowDragDrop and Tracking settings.
        /// </summary>
        [DefaultValue(true)]
        [Category("Behaviour")]
        public virtual bool AllowCaptionClick
        {
            get
            {
                return _header.AllowClick;
            }
            set
            {
                _header.AllowClick = value;
            }
        }

        [DefaultValue(true)]
        [Category("Behaviour")]
        public virtual bool AllowColumnReorder
        {
            get
            {
                return _header.AllowDragDrop;
            }
            set
            {
                _header.AllowDragDrop = value;
            }
        }

        [DefaultValue(Tracking.Hot)]
        [Category("Behaviour")]
        public virtual Tracking AllowColumnSize
        {
            get
            {
                return _header.Tracking;
            }
            set
            {
                _header.Tracking = value;
            }
        }

        [DefaultValue(MultiSelect.None)]
        [Category("Behaviour")]
        public virtual MultiSelect AllowMultiSelect
        {
            get
            {
                return _eAllowMultiSelect;
            }
            // Only stores the mode; nothing is repainted here.
            set
            {
                if (_eAllowMultiSelect != value)
                {
                    _eAllowMultiSelect = value;
                }
            }
        }

        /// <summary>
        /// Gives internal code the multi-select mode; the value returned is AllowMultiSelect
        /// unchanged.
        /// </summary>
        protected MultiSelect AllowMultiSelectInternal
        {
            get
            {
                _ = AllowPaging;
                return AllowMultiSelect;
            }
        }

        /// <summary>
        /// Read by the FocusedItem and FocusedSubItem setters to decide whether focus, activation
        /// events and repainting work per row or per cell.
        /// </summary>
        [DefaultValue(true)]
        [Category("Behaviour")]
        public bool FullRowSelect
        {
            get
            {
                return GetState(StateFlags.FullRowSelect);
            }
            set
            {
                if (FullRowSelect != value)
                {
                    SetState(StateFlags.FullRowSelect, value);
                }
            }
        }

        /// <summary>
        /// Lets other types in the assembly reach the protected, overridable IsFocused.
        /// </summary>
        internal bool IsFocusedInternal
        {
            get
            {
                return IsFocused;
            }
        }

        /// <summary>
        /// Derived controls can override this to report focus differently from the Focused
        /// property.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        protected virtual bool IsFocused
        {
            get
            {
                return Focused;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        internal bool ShowFocus
        {
            // True when the state flag is set. It is also true when multi-select is enabled and
            // nothing is selected, so a focus cue still shows with no selection.
            get
            {
                bool focus = GetState(StateFlags.ShowFocus);
                if (!focus)
                {
                    if (AllowMultiSelectInternal != MultiSelect.None)
                    {
                        if (SelectedItems.Count == 0)
                            return true;
                    }
                }
                return focus;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public int TopItem
        {
            // When paging, _iTopItem is already an item index. Otherwise it counts rows, so it is
            // multiplied by items per row: row 2 with ItemsAcross 4 gives item 8.
            get
            {
                if (AllowPaging) return _iTopItem;
                return _iTopItem * _oLayout.ItemsAcross;
            }
            set
            {
                if (AllowPaging)
                {
                    _iTopItem = value;
                    OnVertScrollBarChanged();
                }
                else
                {
                    // Card view scrolls horizontally to the item's left edge. An index that
                    // GetItemRect rejects with ArgumentOutOfRangeException scrolls back to the
                    // start.
                    if (View == View.Card)
                    {
                        try
                        {
                            _horzScrollBar.Value = GetItemRect(value).Left;
                        }
                        catch(ArgumentOutOfRangeException)
                        {
                            _horzScrollBar.Value = 0;
                        }
                    }
                    else
                    {
                        // _iTopItem and the scroll bar work in rows, so the item index is divided
                        // by items per row.
                        _iTopItem = value / _oLayout.ItemsAcross;
                        OnVertScrollBarChanged(_iTopItem);
                    }
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public int BottomItem
        {
            // -1 marks the value stale; CalcBottomItem runs only on the first read after it is
            // reset.
            get
            {
                if (_iBottomItem == -1)
                    _iBottomItem = CalcBottomItem();
                return _iBottomItem;
            }
        }

        [Category("Appearance"), DefaultValue(FlatStyle.System)]
        public virtual FlatStyle FlatStyle
        {
            get
            {
                return _eFlatStyle;
            }
            // The theme is set up again only once a window handle exists; UpdateStyles runs either
            // way.
            set
            {
                _eFlatStyle = value;
                if (IsHandleCreated)
                {
                    InitTheme();
                }
                UpdateStyles();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public int DefaultItemHeight
        {
            // Computed on first read and cached until ImageList or View resets the field to -1.
            get
            {
                if (_iDefaultItemHeight == -1) _iDefaultItemHeight = CalculateDefaultItemHeight();
                return _iDefaultItemHeight;
            }
        }

        internal int PageSize
        {
            // Ceiling division gives the number of rows, including a partly visible one: a work
            // area 100 high with rows of 18 gives (100 + 17) / 18 = 6.
            get
            {
                int itemHeight = DefaultItemHeight;
                int pageSize = (GetWorkArea().Height + (itemHeight - 1)) / DefaultItemHeight;
                // At least 1 is returned, even for an empty or collapsed work area.
                if (pageSize <= 0) pageSize = 1;
                return pageSize;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int PageCount
        {
            get { return _iPageCount; }
            set { _iPageCount = value; }
        }

        /// <summary>
        /// Measured text height plus 4 pixels of padding, then rounded up to an even number: a
        /// 15-pixel font gives 19, which becomes 20. Derived controls can override this.
        /// </summary>
        protected virtual int CalculateDefaultItemHeight()
        {
            int height = 0;
            // The Graphics object is disposed as soon as the measurement is done.
            using (Graphics g = CreateGraphics())
            {
                height = GetFontHeight(g, Font);
                height += 4;
                if (height % 2 == 1) height++;
            }
            return height;
        }

        /// <summary>
        /// Clearing the cache makes the next Totals read run GetTotalsWorker again.
        /// </summary>
        protected void ResetTotals()
        {
            _strTotals = null;
        }

        /// <summary>
        /// Returns one string per column. A column whose sum stayed at -1, because it had no
        /// numeric values and no fixed total, keeps a null entry.
        /// </summary>
        private string[] GetTotalsWorker()
        {
            int columnCount = Columns.Count;
            decimal[] sums = new decimal[columnCount];
            // -1 marks a column that has no total yet.
            for (int col = 0; col < columnCount; col++)
                sums[col] = -1;

            int itemCount = Items.Count;
            // With ShowTotalsType.Checked only checked items are added up; otherwise every item
            // counts.
            bool checkOnly = (_eShowTotals == ShowTotalsType.Checked);
            for (int itemIndex = 0; itemIndex < itemCount; itemIndex++)
            {
                int colIndex = 0;
                ListItem item = Items[itemIndex];
                if (!checkOnly || item.Checked)
                {
                    // colIndex is the position within the item's sub-items and picks the sums
                    // slot, while subItem.Index picks the column whose settings apply.
                    foreach (ListSubItem subItem in item.SubItems)
                    {
                        // A column with a TotalRaw other than -1 shows that fixed value instead of
                        // a computed sum.
                        if (Columns[subItem.Index].TotalRaw != -1)
                            sums[colIndex] = Convert.ToDecimal(Columns[subItem.Index].TotalRaw);
                        else
                        {
                            object value = subItem.Value;
                            // Null and non-numeric values are skipped. The first numeric value
                            // turns the -1 marker into 0 before adding, so values 3 and 4.5 give
                            // 7.5.
                            if (value != null && NumberHelper.IsNumeric(value.GetType()))
                            {
                                if (sums[colIndex] == -1)
                                    sums[colIndex] = 0;
                                sums[colIndex] += Convert.ToDecimal(value);
                            }
                        }
                        colIndex++;
                    }
                }
            }

            columnCount = sums.Length;
            string[] strSums = new string[columnCount];
            for (int col = 0; col < columnCount; col++)
            {
                if (sums[col] != -1)
                {
                    string formatMask = Columns[col].TotalFormatMask;
                    // The sum first goes through OnFormat with row -1 and the column index, and
                    // the result is then placed into the column's TotalFormatMask.
                    strSums[col] = String.Format(formatMask, OnFormat(sums[col], _oStringType, -1, col));
                }
            }
            return strSums;
        }

        /// <summary>
        /// The sample string is measured and rounded up to whole pixels, so a fractional height of
        /// 15.2 becomes 16.
        /// </summary>
        internal static int GetFontHeight(Graphics g, Font font)
        {
            SizeF sizef = g.MeasureString("jgM", font);
            Size size = Size.Ceiling(sizef);
            return size.Height;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        internal int DefaultViewableItems
        {
            // Rounds the visible row count up the same way as PageSize, then multiplies by items
            // per row: 6 rows with ItemsAcross 3 gives 18 items.
            get
            {
                int itemHeight = DefaultItemHeight;
                int viewableHeight = (GetWorkArea().Height + (itemHeight - 1)) / itemHeight;
                return viewableHeight * _oLayout.ItemsAcross;
            }
        }

        [DefaultValue(0)]
        [Category("Appearance")]
        public int AlternateItems
        {
            get
            {
                return _iAlternateItems;
            }
            // Changing the alternating-row setting repaints the contents.
            set
            {
                if (_iAlternateItems != value)
                {
                    _iAlternateItems = value;
                    RefreshContentsInternal();
                }
            }
        }

        [Category("Appearance")]
        public Color AlternateBackColor
        {
            get
            {
                return _oAlternateBackColor;
            }
            set
            {
                if (_oAlternateBackColor != value)
                {
                    _oAlternateBackColor = value;
                    RefreshContentsInternal();
                }
            }
        }

        /// <summary>
        /// AlternateBackColor is written by the designer only when it differs from
        /// Color.LightYellow.
        /// </summary>
        public bool ShouldSerializeAlternateBackColor()
        {
            return _oAlternateBackColor != Color.LightYellow;
        }

        public Color AlternateForeColor
        {
            get
            {
                return _oAlternateForeColor;
            }
            set
            {
                if (_oAlternateForeColor != value)
                {
                    _oAlternateForeColor = value;
                    RefreshContentsInternal();
                }
            }
        }

        /// <summary>
        /// AlternateForeColor is written only when it differs from Color.Black.
        /// </summary>
        public bool ShouldSerializeAlternateForeColor()
        {
            return _oAlternateForeColor != Color.Black;
        }

        /// <summary>
        /// Used by SelectedBackColor at run time while the control lacks focus; setting it does not
        /// trigger a repaint.
        /// </summary>
        public Color FaintHighlightColor
        {
            get
            {
                return _oFaintHighlightColor;
            }
            set
            {
                _oFaintHighlightColor = value;
            }
        }

        [Category("Appearance")]
        public Color SelectedBackColor
        {
            // At run time, while unfocused with HideSelection off, selected rows are painted in
            // FaintHighlightColor instead of the stored color. In the designer, or when focused,
            // the stored color is returned.
            get
            {
                if (!DesignMode)
                {
                    if (!IsFocused)
                    {
                        if (!HideSelection)
                        {
                            return FaintHighlightColor;
                        }
                    }
                }
                return _oSelectedBackColor;
            }
            set
            {
                if (_oSelectedBackColor != value)
                {
                    _oSelectedBackColor = value;
                    RefreshContentsInternal();
                }
            }
        }

        public bool ShouldSerializeSelectedBackColor()
        {
            return _oSelectedBackColor != SystemColors.Highlight;
        }

        [Category("Appearance")]
        public Color SelectedForeColor
        {
            // The unfocused, selection-visible case uses SystemColors.WindowText; in every other
            // case the stored color is returned.
            get
            {
                if (!DesignMode)
                {
                    if (!IsFocused)
                    {
                        if (!HideSelection)
                        {
                            return SystemColors.WindowText;
                        }
                    }
                }
                return _oSelectedForeColor;
            }
            set
            {
                if (_oSelectedForeColor != value)
                {
                    _oSelectedForeColor = value;
                    RefreshContentsInternal();
                }
            }
        }

        public bool ShouldSerializeSelectedForeColor()
        {
            return _oSelectedForeColor != SystemColors.HighlightText;
        }

        /// <summary>
        /// The filter button colors live on the header, and each has a ShouldSerialize method
        /// comparing it with the header's DEFAULT_ constant. Only this start color triggers a
        /// repaint when changed.
        /// </summary>
        [Category("Appearance")]
        public Color FilterButtonNormalStartGradientColour
        {
            get
            {
                return Header.FilterButtonNormalStartGradientColour;
            }
            set
            {
                if (Header.FilterButtonNormalStartGradientColour != value)
                {
                    Header.FilterButtonNormalStartGradientColour = value;
                    RefreshContentsInternal();
                }
            }
        }

        public bool ShouldSerializeFilterButtonNormalStartGradientColour()
        {
            return Header.FilterButtonNormalStartGradientColour != Header.DEFAULT_FilterButtonNormalStartGradientColour;
        }

        [Category("Appearance")]
        public Color FilterButtonNormalEndGradientColour
        {
            get
            {
                return Header.FilterButtonNormalEndGradientColour;
            }
            set
            {
                Header.FilterButtonNormalEndGradientColour = value;
            }
        }

        public bool ShouldSerializeFilterButtonNormalEndGradientColour()
        {
            return Header.FilterButtonNormalEndGradientColour != Header.DEFAULT_FilterButtonNormalEndGradientColour;
        }

        [Category("Appearance")]
        public Color FilterButtonNormalArrowColour
        {
            get
            {
                return Header.FilterButtonNormalArrowColour;
            }
            set
            {
                Header.FilterButtonNormalArrowColour = value;
            }
        }

        public bool ShouldSerializeFilterButtonNormalArrowColour()
        {
            return Header.FilterButtonNormalArrowColour != Header.DEFAULT_FilterButtonNormalArrowColour;
        }

        [Category("Appearance")]
        public Color FilterButtonFilteredStartGradientColour
        {
            get
            {
                return Header.FilterButtonFilteredStartGradientColour;
            }
            set
            {
                Header.FilterButtonFilteredStartGradientColour = value;
            }
        }

        public bool ShouldSerializeFilterButtonFilteredStartGradientColour()
        {
            return Header.FilterButtonFilteredStartGradientColour != Header.DEFAULT_FilterButtonFilteredStartGradientColour;
        }

        [Category("Appearance")]
        public Color FilterButtonFilteredEndGradientColour
        {
            get
            {
                return Header.FilterButtonFilteredEndGradientColour;
            }
            set
            {
                Header.FilterButtonFilteredEndGradientColour = value;
            }
        }

        public bool ShouldSerializeFilterButtonFilteredEndGradientColour()
        {
            return Header.FilterButtonFilteredEndGradientColour != Header.DEFAULT_FilterButtonFilteredEndGradientColour;
        }

        [Category("Appearance")]
        public Color FilterButtonFilteredArrowColour
        {
            get
            {
                return Header.FilterButtonFilteredArrowColour;
            }
            set
            {
                Header.FilterButtonFilteredArrowColour = value;
            }
        }

        public bool ShouldSerializeFilterButtonFilteredArrowColour()
        {
            return Header.FilterButtonFilteredArrowColour != Header.DEFAULT_FilterButtonFilteredArrowColour;
        }

        /// <summary>
        /// Forwards to the header's FilterButtonFilteredBold setting.
        /// </summary>
        [Category("Appearance"), DefaultValue(false)]
        public bool FilterButtonFilteredBold
        {
            get
            {
                return Header.FilterButtonFilteredBold;
            }
            set
            {
                Header.FilterButtonFilteredBold = value;
            }
        }

        /// <summary>
        /// TotalBackColor and TotalForeColor repaint when changed and are serialized only when they
        /// differ from SystemColors.Control and SystemColors.ControlText.
        /// </summary>
        [Category("Appearance")]
        public Color TotalBackColor
        {
            get
            {
                return _oTotalBackColor;
            }
            set
            {
                if (_oTotalBackColor != value)
                {
                    _oTotalBackColor = value;
                    RefreshContentsInternal();
                }
            }
        }

        public bool ShouldSerializeTotalBackColor()
        {
            return _oTotalBackColor != SystemColors.Control;
        }

        [Category("Appearance")]
        public Color TotalForeColor
        {
            get
            {
                return _oTotalForeColor;
            }
            set
            {
                if (_oTotalForeColor != value)
                {
                    _oTotalForeColor = value;
                    RefreshContentsInternal();
                }
            }
        }

        public bool ShouldSerializeTotalForeColor()
        {
            return _oTotalForeColor != SystemColors.ControlText;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public ListItem FocusedItem
        {
            get
            {
                return _oFocusedItem;
            }
            // Does nothing when the same item is assigned again. In full-row mode, the change is
            // refused if focus is controlled and the value is not null, if OnBeforeItemActivate
            // returns true, or if the new item already reports itself focused.
            set
            {
                if ((object)_oFocusedItem != (object)value)
                {
                    if (FullRowSelect)
                    {
                        if (GetState(StateFlags.ControlledFocus)
                            && value != null) return;
                        if (OnBeforeItemActivate((value == null ? -1 : value.Index), -1)) return;
                        if (value != null && value.Focused) return;
                    }

                    ListItem item = _oFocusedItem;
                    _oFocusedItem = value;
                    // The old item loses focus only when it is a different row. A focused sub-item
                    // belonging to that old row is unfocused too.
                    if (item != null)
                    {
                        if (value == null || item == null || value.Index != item.Index)
                        {
                            item.Focused = false;
                            if (_oFocusedSubItem != null && (object)_oFocusedSubItem.ListItem == (object)item)
                                _oFocusedSubItem.Focused = false;
                        }
                    }

                    // In full-row mode both the old and the new rows are invalidated so the focus
                    // cue moves on screen.
                    if (FullRowSelect)
                    {
                        if (item != null) InvalidateItem(item);
                        if (_oFocusedItem != null) InvalidateItem(_oFocusedItem);
                    }

                    // The currency manager's position follows the focused item's index, keeping a
                    // bound data source's current row in step.
                    if (_oFocusedItem != null
                        && _oCurrencyManager != null
                        && _oCurrencyManager.Position != _oFocusedItem.Index)
                        _oCurrencyManager.Position = _oFocusedItem.Index;

                    // Activation is raised with sub-item -1, meaning the whole row; null raises it
                    // with row -1.
                    if (FullRowSelect)
                        OnItemActivate((value == null ? -1 : value.Index), -1);
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public ListSubItem FocusedSubItem
        {
            get
            {
                return _oFocusedSubItem;
            }
            // The cell-level counterpart of FocusedItem: its guards apply only when FullRowSelect
            // is off, the opposite of FocusedItem's.
            set
            {
                if ((object)_oFocusedSubItem != (object)value)
                {
                    if (!FullRowSelect)
                    {
                        if (GetState(StateFlags.ControlledFocus)
                            && value != null) return;
                        if (OnBeforeItemActivate((value == null ? -1 : value.ListItem.Index), (value == null ? -1 : value.Index))) return;
                        if (value != null && value.Focused) return;
                    }

                    ListSubItem subItem = _oFocusedSubItem;
                    _oFocusedSubItem = value;

                    // With FullRowSelect off, FocusedItem's guards and activation event are
                    // skipped, so this assignment only moves row focus and the currency position
                    // to the sub-item's row.
                    if (!FullRowSelect)
                        FocusedItem = _oFocusedSubItem == null ? null : _oFocusedSubItem.ListItem;
                    if (subItem != null)
                    {
                        if (value == null || subItem == null || value.Index != subItem.Index)
                        {
                            subItem.Focused = false;
                        }
                    }
                    // Only the old and new cells are invalidated, not whole rows.
                    if (!FullRowSelect)
                    {
                        if (subItem != null) InvalidateSubItem(subItem);
                        if (_oFocusedSubItem != null) InvalidateSubItem(_oFocusedSubItem);
                    }

                    // A single activation is raised here, carrying both the row index and the
                    // sub-item index.
                    if (!FullRowSelect)
                        OnItemActivate((_oFocusedItem == null ? -1 : _oFocusedItem.Index), (value == null ? -1 : value.Index));
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public ListSelectedItemCollection SelectedItems
        {
            get
            {
                return _oSelectedItems;
            }
        }

        /// <summary>
        /// SelectedIndices and CheckedIndices are index views taken from the selected and checked
        /// collections.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public ListIndexCollection SelectedIndices
        {
            get
            {
                return _oSelectedItems.Indices;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public ListCheckedItemCollection CheckedItems
        {
            get
            {
                return _oCheckedItems;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public ListIndexCollection CheckedIndices
        {
            get
            {
                return _oCheckedItems.Indices;
            }
        }

        [DefaultValue(false)]
        [Category("Behaviour")]
        public bool HideSelection
        {
            get
            {
                return GetState(StateFlags.HideSelection);
            }
            // Changing it repaints the contents; it also changes which colors SelectedBackColor
            // and SelectedForeColor return while the control is unfocused.
            set
            {
                if (HideSelection != value)
                {

                    SetState(StateFlags.HideSelection, value);
                    RefreshContentsInternal();
                }
            }
        }

        [Localizable(true)]
        [Category("Appearance")]
        public string EmptyText
        {
            get
            {
                return _strEmpty;
            }
            set
            {
                _strEmpty = value;
                RefreshContentsInternal();
            }
        }

        /// <summary>
        /// EmptyText is written only when it differs from the "EmptyText" resource string.
        /// </summary>
        public bool ShouldSerializeEmptyText()
        {
            return (_strEmpty.CompareTo(Resources.GetString("EmptyText")) != 0);
        }

        [Localizable(true)]
        [Category("Appearance")]
        public string TotalText
        {
            get
            {
                return _strTotalText;
            }
            set
            {
                _strTotalText = value;
                RefreshContentsInternal();
            }
        }

        /// <summary>
        /// TotalText is written only when it differs from the "Totals" resource string.
        /// </summary>
        public bool ShouldSerializeTotalText()
        {
            return (String.Compare(_strTotalText, Resources.GetString("Totals")) != 0);
        }

        [Category("Paging"), DefaultValue(false)]
        public virtual bool AllowPaging
        {
            get
            {
                return GetState(StateFlags.AllowPaging);
            }
            // A change is reported as a data source change, so the binding is set up again with or
            // without paging.
            set
            {
                if (AllowPaging != value)
                {
                    SetState(StateFlags.AllowPaging, value);
                    OnDataSourceChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Paging is switched on only when there is no fixed data source and the source is an
        /// IPageNavigator whose SupportsPaging is true. Returns true, and resets the top item to 0,
        /// only if the setting changed.
        /// </summary>
        protected virtual bool SyncAllowPaging(object dataSource)
        {
            IPageNavigator navigator = dataSource as IPageNavigator;
            // Holds the value from before the update, so the comparison below detects a change.
            bool changed = AllowPaging;
            SetState(StateFlags.AllowPaging, _oFixedDataSource == null && navigator != null && navigator.SupportsPaging);

            if (changed != AllowPaging)
            {
                _iTopItem = 0;
                return true;
            }
            return false;
        }

        [Category("Appearance")]
        public Font TotalFont
        {
            get
            {
                if (_oTotalFont != null)
                    return _oTotalFont;
                return Font;
            }
            // Assigning the control's own Font clears the override, so totals keep following Font
            // when it changes later. Any other font is stored as an override.
            set
            {
                if (value != _oTotalFont)
                {
                    if (value == Font)
                    {
                        _oTotalFont = null;
                        return;
                    }
                    else
                        _oTotalFont = value;
                }
            }
        }

        /// <summary>
        /// The designer writes TotalFont only when an override is stored.
        /// </summary>
        public bool ShouldSerializeTotalFont()
        {
            return (_oTotalFont != null);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        internal string[] Totals
        {
            // Computed once through GetTotalsWorker and cached until ResetTotals clears the cache.
            get
            {
                if (_strTotals == null)
                    _strTotals = GetTotalsWorker();
                return _strTotals;
            }
        }
    }
}
