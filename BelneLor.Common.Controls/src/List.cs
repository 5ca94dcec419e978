/*
 * A Windows Forms list control draws its own rows and cells, and this part of the class holds its
 * state, defaults, properties and child controls. The constructor first runs InitializeComponent,
 * which creates the header, the guide header and the scroll bars. It then runs Init, which needs
 * those children, because the Columns setter writes to _header.Items. Most on/off options are bits
 * in _eState, read and written through GetState and SetState. The context menu is rebuilt from
 * cached Print and Send to Excel items, with CustomContextMenu merged on top, and each item hands
 * its work to a lazily created print or Excel controller.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using BelneLor.Common.Helper;
using BelneLor.Common.UI;
using BelneLor.Common.Events;
using BelneLor.Common.Interop.ComCtl;

namespace BelneLor.Common.Controls
{
    [DefaultProperty("Items")]
    [ToolboxBitmap(typeof(List), "List.List.bmp")]
    public partial class List : Control, ISupportInitialize, IAvailability, ISupportsThemes
    {
        #region Internal Fields

        /// <summary>
        /// Padding in pixels around an item's content; the X border is defined as the Y border, so
        /// both are 2.
        /// </summary>
        internal const int ITEM_Y_BORDER = 2;
        internal const int ITEM_X_BORDER = ITEM_Y_BORDER;
        /// <summary>
        /// Default for FilterSeparators, also used as that property's DefaultValue, so the designer
        /// only serializes a separator string that differs from it.
        /// </summary>
        internal const string FILTER_SEPARATORS = "\0";
        internal const int TREEVIEW_INDENT_WIDTH = 19;
        internal const int TREEVIEW_LINES_WIDTH = 15;

        /// <summary>
        /// This is an instance field, not a constant, so it is computed when each List is
        /// constructed by lightening the current ControlLight system colour twice.
        /// ShouldSerializeSortBackColor compares against this per-instance value.
        /// </summary>
        internal Color DEFAULT_SORT_BACK_COLOR = ControlPaint.LightLight(ControlPaint.LightLight(SystemColors.ControlLight));

        #endregion

        #region Private Const Fields

        /// <summary>
        /// Timer intervals are in milliseconds, as System.Windows.Forms.Timer expects.
        /// </summary>
        private const int MOUSE_TIMER_INTERVAL = 1;
        private const int KEYBOARD_INACTIVE_TIMER_INTERVAL = 1000;
        private const int HOVER_TIMER_INTERVAL = 1000;
        private const int MIN_SELECTION_RECT_WIDTH = 3;
        private const int MIN_SELECTION_RECT_HEIGHT = 3;
        private const int SELECTION_RECT_ALPHA = 50;
        private const int RECALC_BOTTOMITEM = -1;
        private const int PROGRESS_DELAY = 3000;
        private const int PROGRESS_UPDATE = 500;
        private const int PROGRESS_MAX_LOOP = 3;

        #endregion

        #region Private Fields

        private ListColumnCollection _oColumns;
		private BorderStyle _eBorderStyle;
		private ThemeSupport _oTheme;
		private ThemeSupport _oThemeHandler;
		private View _eView;
        private ListItemCollection _oItems;
        private readonly Type _oStringType = typeof(string);
        private object _oDataSource;
        /// <summary>
        /// Two data source slots: CheckedDisplayProperty uses _oDataSource and falls back to
        /// _oTreeDataSource when it is null, while ChildProperty looks only at _oTreeDataSource.
        /// </summary>
        private System.Collections.IList _oFixedDataSource;
        private System.Collections.IList _oTreeDataSource;
        /// <summary>
        /// Bit set behind the boolean options such as ShowAsTreeView, ShowTreeLines, AllowDrag,
        /// ShowCheckBoxes and MultiSelectCheckBoxes; Init assigns its starting combination.
        /// </summary>
        private StateFlags _eState;
        private ImageList _oImageList;
        private System.Windows.Forms.FlatStyle _eFlatStyle;
        private int _iDefaultItemHeight;
		private int _iAlternateItems;
        private int _iCardWidth;
        private Color _oAlternateBackColor;
        private Color _oAlternateForeColor;
        private Color _oSelectedBackColor;
        private Color _oSelectedForeColor;
        private Color _oTotalBackColor;
        private Color _oTotalForeColor;
        private GridLines _eGridLines;
        private Color _oGridLineColor;
        private ListSelectedItemCollection _oSelectedItems;
        private ListCheckedItemCollection _oCheckedItems;
        private string _strCheckedDisplayMember;
        /// <summary>
        /// Cached reflection lookup for CheckedDisplayMember, resolved on first read of
        /// CheckedDisplayProperty and cleared whenever the member name changes.
        /// </summary>
        private PropertyInfo _oCheckedDisplayProperty;
        private string _strChildMember;
        /// <summary>
        /// Cached reflection lookup for ChildMember, filled on first read of ChildProperty once a
        /// tree data source and member name exist.
        /// </summary>
        private PropertyInfo _oChildProperty;
        private string _strGroupMember;
        private string _strGroupFormat;
        private ListItem _oFocusedItem;
        protected ListSubItem _oFocusedSubItem;
        private MultiSelect _eAllowMultiSelect;
        private Color _oSortBackColor;
        private Rectangle _oSelectionRect;
        private int _iFirstSelectedItemInMouseKeyDown;
        private System.Windows.Forms.Timer _oTimer;
        private string _strEmpty;
        private CurrencyManager _oCurrencyManager;
        private ToolTip _oToolTip;
        private ListSubItem _oToolTipSubItem;
		private Header _header;
		private VHeader _guide;
		private SizingScrollBar _sizingScrollBar;
		private ExtendedScrollBar _horzScrollBar;
        private ExtendedScrollBar _pagingScrollBar;
        private string _strSearch;
        private System.Threading.Timer _oSearchTimer;
        private ListLayout _oLayout;
        private Font _oTotalFont;

        /// <summary>
        /// Each handler is created once in Init and kept in a field, so the same delegate instance
        /// can be removed with -= later, as the Columns setter does when it swaps collections.
        /// </summary>
        private ListChangedEventHandler _oSelectedItemsListChangedDelegate;
        private ListChangedEventHandler _oCheckedItemsListChangedDelegate;
        private ListChangedEventHandler _oColumnsListChangedDelegate;
        private ListChangedEventHandler _oItemsListChangedDelegate;
        private EventHandler _oDataSourceDisposedDelegate;
        private EventHandler _oCurrencyManagerPositionChangedDelegate;
        private ItemChangedEventHandler _oCurrencyManagerItemChangedDelegate;
        private string[] _strTotals;
        private string _strTotalText;
        private ShowTotalsType _eShowTotals;
        private int _iTopItem;
        private int _iBottomItem;
        private string _strFilterSeparators;
        private Point _oPtLastMouse;
        private Point _oPtDragStart;
        private bool _bStartDrag;
        private ImageListDrag _oDragImageList;
        private System.Windows.Forms.Timer _oHoverTimer;
        private AvailabilityState _eAvailabilityState;
        private bool _bRefreshDataSourceWhenColumnsChanged;
        private ListPrintController _oListPrintController;
        private ListExcelController _oListExcelController;
        private MenuItem _oMenuItemPrint;
        private MenuItem _oMenuItemSendToExcel;
        private ContextMenu _oCustomContextMenu;
        private State _state;
        private Color _oFaintHighlightColor;
        private Container components;
        private BindingContext _oBindingContext;
        private Thread _oProgressThread;
        private ProgressIndicator _oProgressIndicator;
        private int _iPageCount = 10;
        private int _iUpdateItem = -1;
        private int _iUpdateSubItem = -1;

        #endregion

        #region Constructor / Dispose

        /// <summary>
        /// InitializeComponent must run before Init, because Init sets Columns, and that setter
        /// assigns _header.Items, which needs the child header to exist.
        /// </summary>
        public List()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Teardown runs only for explicit disposal. RefreshDataSource(null) comes first, then the
        /// theme, the context menu, the component container and the tooltip are released. Fields
        /// are nulled afterwards, so ShowToolTips reads false once the tooltip is gone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                RefreshDataSource(null);
                DisposeTheme();
                if (ContextMenu != null)
                    ContextMenu.Dispose();
                if (components != null)
                    components.Dispose();
                if (_oToolTip != null)
                    _oToolTip.Dispose();
                ContextMenu = null;
                components = null;
                _oToolTip = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the handler delegates before anything subscribes, then sets paint styles, view,
        /// collections, flag defaults, colours and resource strings, and finally builds the default
        /// context menu.
        /// </summary>
        private void Init()
        {
            _oSelectedItemsListChangedDelegate = new ListChangedEventHandler(SelectedItems_ListChanged);
            _oCheckedItemsListChangedDelegate = new ListChangedEventHandler(CheckedItems_ListChanged);
            _oColumnsListChangedDelegate = new ListChangedEventHandler(Columns_ListChanged);
            _oItemsListChangedDelegate = new ListChangedEventHandler(ItemsListChanged);
            _oDataSourceDisposedDelegate = new EventHandler(DataSource_Disposed);
            _oCurrencyManagerPositionChangedDelegate = new EventHandler(CurrencyManager_PositionChanged);
            _oCurrencyManagerItemChangedDelegate = new ItemChangedEventHandler(CurrencyManager_ItemChanged);

            // UserPaint, AllPaintingInWmPaint and DoubleBuffer together make the control paint
            // everything itself into an off-screen buffer. ResizeRedraw repaints the whole client
            // area on every resize, and Selectable lets it take focus.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.Selectable, true);

            View = View.List;
            // _oColumns is still null here, so the setter skips unsubscribing, attaches the new
            // collection to the header and raises a Reset through Columns_ListChanged.
            Columns = new ListColumnCollection();
            Items = new ListItemCollection(this);

            // Replaces the whole flag set at once. ShowAsTreeView, ShowCheckBoxes, AllowDrag and
            // AlwaysShowVerticalScrollBar start cleared, which matches their DefaultValue(false).
            // ShowTreeLines and MultiSelectCheckBoxes start set, which matches DefaultValue(true).
            _eState = StateFlags.FullRowSelect | StateFlags.DeferSelectionRect | StateFlags.AllowSort | StateFlags.HeaderVisible
                    | StateFlags.UseCurrencyManager | StateFlags.MultiSelectCheckBoxes | StateFlags.ShowTreeLines;
            // The Visible bit is added only if a window handle already exists and the control is
            // visible at this point.
            if (IsHandleCreated && Visible)
                _eState |= StateFlags.Visible;

            _eBorderStyle = BorderStyle.Fixed3D;
            _eFlatStyle = System.Windows.Forms.FlatStyle.System;
            _iDefaultItemHeight = -1;
            _iAlternateItems = 0;
            _oAlternateBackColor = Color.LightYellow;
            _oAlternateForeColor = Color.Black;
            _oSelectedBackColor = SystemColors.Highlight;
            _oSelectedForeColor = SystemColors.HighlightText;
            _oTotalBackColor = SystemColors.Control;
            _oTotalForeColor = SystemColors.ControlText;
            _eGridLines = GridLines.None;
            _oGridLineColor = SystemColors.Control;
            _eAllowMultiSelect = MultiSelect.None;
            _iFirstSelectedItemInMouseKeyDown = -1;
            _oSelectionRect = Rectangle.Empty;
            // The placeholder text for an empty list and the totals label come from localized
            // resources, not literals.
            _strEmpty = Resources.GetString("EmptyText");
            _strTotalText = Resources.GetString("Totals");
            _strSearch = string.Empty;
            _oSearchTimer = null;
            _oTotalFont = null;
            _eShowTotals = ShowTotalsType.None;
            _iTopItem = 0;
            _iCardWidth = 300;
            // Matches the DefaultValue on GroupFormat, so an unchanged format is not serialized by
            // the designer.
            _strGroupFormat = "{1} ({2} item{3})";
            _oPtDragStart = Point.Empty;
            _oHoverTimer = null;
            // Going through the property creates the ToolTip, because _oToolTip is null at this
            // point and ShowToolTips reads false.
            ShowToolTips = true;
            // Assigned to the field directly rather than through SortBackColor, so no content
            // refresh is triggered during construction.
            _oSortBackColor = DEFAULT_SORT_BACK_COLOR;

            // Both collections get this List as owner and are subscribed with the stored
            // delegates, so selection and check changes come back through
            // SelectedItems_ListChanged and CheckedItems_ListChanged.
            _oSelectedItems = new ListSelectedItemCollection(this);
            _oSelectedItems.ListChanged += _oSelectedItemsListChangedDelegate;
            _oCheckedItems = new ListCheckedItemCollection(this);
            _oCheckedItems.ListChanged += _oCheckedItemsListChangedDelegate;

            _strFilterSeparators = FILTER_SEPARATORS;
            _eAvailabilityState = AvailabilityState.Available;
            // CustomContextMenu is still null here, so this installs the default menu only, or no
            // menu if ShowContextMenu is false.
            RebuildContextMenu();
            _oFaintHighlightColor = SystemColors.ControlLight;
        }

        #endregion

        #region Protected Properties

        internal bool RefreshDataSourceWhenColumnsChanged
        {
            get 
            { 
                return _bRefreshDataSourceWhenColumnsChanged;
            }
            set 
            { 
                _bRefreshDataSourceWhenColumnsChanged = value;
            }
        }

        protected bool InsideRecalcLayout
        {
            get { return GetState(StateFlags.InsideRecalcLayout); }
            set { SetState(StateFlags.InsideRecalcLayout, value); }
        }

        /// <summary>
        /// The ListPrintController for the List.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ListPrintController PrintController
        {
            // The controller is created on first access and reused afterwards; the Print menu item
            // reaches it through this property.
            get
            {
                if (_oListPrintController == null)
                    _oListPrintController = new ListPrintController(this);
                return _oListPrintController;
            }
        }

        /// <summary>
        /// The ListExcelController for the List.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ListExcelController ExcelController
        {
            get
            {
                if (_oListExcelController == null)
                    _oListExcelController = new ListExcelController(this);
                return _oListExcelController;
            }
        }

        [Browsable(false)]
        [DefaultValue(false)]
        public bool ShowExtendedScrollBar
        {
            // The extended-scroll setting lives on the paging scroll bar itself, not in _eState.
            get { return _pagingScrollBar.ShowExtended; }
            set { _pagingScrollBar.ShowExtended = value; }
        }

        internal bool DesignModeInternal
        {
            get { return DesignMode; }
        }

        internal ListLayout LayoutHandler
        {
            get { return _oLayout; }
        }

        internal CurrencyManager CurrencyManager
        {
            get { return _oCurrencyManager; }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the filter's separators.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(FILTER_SEPARATORS)]
        [Category("Behaviour")]
        public string FilterSeparators
        {
            get { return _strFilterSeparators; }
            set { _strFilterSeparators = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Appearance")]
        public virtual ListColumnCollection Columns
        {
            get { return _oColumns; }
            set
            {
                // Assigning the same collection again does nothing, so no Reset is raised.
                if (value != _oColumns)
                {
                    if (_oColumns != null)
                        _oColumns.ListChanged -= _oColumnsListChangedDelegate;
                    // If the control is in an update, the old collection's update is ended and a
                    // new one begun on the incoming collection, so the pending update moves to
                    // whichever collection is current.
                    bool bUpdating = IsUpdating;
                    if (bUpdating && _oColumns != null)
                        _oColumns.EndUpdate();
                    _oColumns = value;
                    // The header shares this collection object, so the column headers and the list
                    // read the same columns.
                    _header.Items = _oColumns;
                    if (_oColumns != null)
                        _oColumns.ListChanged += _oColumnsListChangedDelegate;
                    if (bUpdating && _oColumns != null)
                        _oColumns.BeginUpdate();
                    // A Reset notification is raised by hand, so the rest of the control reacts as
                    // if every column had changed. This also happens when the new value is null.
                    Columns_ListChanged(_oColumns, new ListChangedEventArgsEx().Reset);
                }
            }
        }

        /// <summary>
        /// Gets the sorted column of the List.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public ListColumn SortedColumn
        {
            get
            {
                // Returns the first column, in collection order, whose Sort is not None. If no
                // column is sorted, the result is null.
                foreach (ListColumn column in Columns)
                {
                    if (column.Sort != SortType.None)
                        return column;
                }
                return null;
            }
        }

        /// <summary>
        /// Gets or sets the column header of the List.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Header Header
        {
            get { return _header; }
            // Only the reference is replaced before layout is recalculated.
            set
            {
                _header = value;
                RecalcLayout();
            }
        }

        /// <summary>
        /// Gets or sets the guide header of the List.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public VHeader Guide
        {
            get { return _guide; }
            set
            {
                _guide = value;
                RecalcLayout();
            }
        }

        [Category("Appearance")]
        public Color SortBackColor
        {
            get { return _oSortBackColor; }
            set
            {
                // The content refresh runs only when the colour really changes.
                if (_oSortBackColor != value)
                {
                    _oSortBackColor = value;
                    RefreshContentsInternal();
                }
            }
        }

        /// <summary>
        /// Designer serialization hook: the colour is written only when it differs from this
        /// instance's computed default. An untouched SortBackColor is therefore never serialized.
        /// </summary>
        public bool ShouldSerializeSortBackColor()
        {
            return _oSortBackColor != DEFAULT_SORT_BACK_COLOR;
        }

        [DefaultValue(BorderStyle.Fixed3D)]
        [Category("Appearance")]
        public BorderStyle BorderStyle
        {
            get { return _eBorderStyle; }
            set
            {
                if (_eBorderStyle != value)
                {
                    _eBorderStyle = value;
                    // UpdateStyles makes Windows Forms reapply the control's window styles, which
                    // is how the new border takes effect.
                    UpdateStyles();
                }
            }
        }

        [DefaultValue(false)]
        [Category("Appearance")]
        public bool ShowSizeGrip
        {
            // The size-grip state is stored on the sizing scroll bar; changing it recalculates the
            // contents so the grip corner is laid out again.
            get { return _sizingScrollBar.AllowSizing; }
            set
            {
                if (ShowSizeGrip != value)
                {
                    _sizingScrollBar.AllowSizing = value;
                    RecalcContents();
                }
            }
        }

        [DefaultValue(false)]
        [Category("Appearance")]
        public bool ShowAsTreeView
        {
            get { return GetState(StateFlags.ShowAsTreeView); }
            set { SetState(StateFlags.ShowAsTreeView, value); }
        }

        internal bool ShowAsTreeViewInternal
        {
            // Tree layout applies only in List and Report views. For example, ShowAsTreeView true
            // with any other View yields false here.
            get { return ShowAsTreeView && (View == View.List || View == View.Report); }
        }

        [DefaultValue(true)]
        [Category("Appearance")]
        public bool ShowTreeLines
        {
            get { return GetState(StateFlags.ShowTreeLines); }
            set { SetState(StateFlags.ShowTreeLines, value); }
        }

        [DefaultValue(false)]
        [Category("Behaviour")]
        public bool AllowDrag
        {
            get { return GetState(StateFlags.AllowDrag); }
            set { SetState(StateFlags.AllowDrag, value); }
        }

        [DefaultValue(GridLines.None)]
        [Category("Appearance")]
        public GridLines ShowGridLines
        {
            get { return _eGridLines; }
            set
            {
                if (_eGridLines != value)
                {
                    _eGridLines = value;
                    RefreshContentsInternal();
                }
            }
        }

        [DefaultValue(false)]
        [Category("Behaviour")]
        public bool ShowCheckBoxes
        {
            get { return GetState(StateFlags.ShowCheckBoxes); }
            set
            {
                if (ShowCheckBoxes != value)
                {
                    SetState(StateFlags.ShowCheckBoxes, value);
                    RefreshContentsInternal();
                }
            }
        }

        [DefaultValue(false)]
        [Category("Behaviour")]
        public bool AlwaysShowVerticalScrollBar
        {
            get { return GetState(StateFlags.AlwaysShowVertScrollBar); }
            set
            {
                if (AlwaysShowVerticalScrollBar != value)
                {
                    SetState(StateFlags.AlwaysShowVertScrollBar, value);
                    RefreshContentsInternal();
                }
            }
        }

        [DefaultValue("")]
        [Category("Data")]
        [Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor,System.Drawing")]
        [TypeConverter("System.Windows.Forms.Design.DataMemberFieldConverter, System.Design")]
        public string CheckedDisplayMember
        {
            get { return _strCheckedDisplayMember; }
            set
            {
                if (_strCheckedDisplayMember != value)
                {
                    _strCheckedDisplayMember = value;
                    // Clearing the cache forces CheckedDisplayProperty to resolve the new member
                    // name on its next read.
                    _oCheckedDisplayProperty = null;
                }
            }
        }

        [DefaultValue(true)]
        [Category("Behaviour")]
        public bool MultiSelectCheckBoxes
        {
            get { return GetState(StateFlags.MultiSelectCheckBoxes); }
            set { SetState(StateFlags.MultiSelectCheckBoxes, value); }
        }

        internal PropertyInfo CheckedDisplayProperty
        {
            get
            {
                // The lookup is made against the data source object's own type, preferring
                // _oDataSource over _oTreeDataSource. If the member name is empty, the cache stays
                // null and the check is repeated on every read.
                if (_oCheckedDisplayProperty == null && (_oDataSource != null || _oTreeDataSource != null))
                {
                    object oDataSource = _oDataSource == null ? _oTreeDataSource : _oDataSource;
                    if (!StringHelper.IsEmpty(_strCheckedDisplayMember))
                        _oCheckedDisplayProperty = PropertyHelper.GetPropertyEx(oDataSource.GetType(), _strCheckedDisplayMember);
                }
                return _oCheckedDisplayProperty;
            }
        }

        [DefaultValue("")]
        [Category("Data")]
        [Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor,System.Drawing")]
        [TypeConverter("System.Windows.Forms.Design.DataMemberFieldConverter, System.Design")]
        public string ChildMember
        {
            get { return _strChildMember; }
            set
            {
                _strChildMember = value;
            }
        }

        internal PropertyInfo ChildProperty
        {
            get
            {
                // Resolved only against the tree data source, and only when a ChildMember name is
                // set; until then it returns null.
                if (_oChildProperty == null && _oTreeDataSource != null && !StringHelper.IsEmpty(_strChildMember))
                    _oChildProperty = PropertyHelper.GetPropertyEx(_oTreeDataSource.GetType(), _strChildMember);
                return _oChildProperty;
            }
        }

        [DefaultValue("")]
        [Category("Data")]
        [Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor,System.Drawing")]
        [TypeConverter("System.Windows.Forms.Design.DataMemberFieldConverter, System.Design")]
        public string GroupMember
        {
            get { return _strGroupMember; }
            set
            {
                // A non-empty group member turns on tree display and turns off tree lines. Setting
                // it back to empty leaves both options as they are, but groups are rebuilt in
                // either case.
                if (value != _strGroupMember)
                {
                    _strGroupMember = value;
                    if (!StringHelper.IsEmpty(value))
                    {
                        ShowAsTreeView = true;
                        ShowTreeLines = false;
                    }
                    RebuildGroups();
                }
            }
        }

        [DefaultValue ("{1} ({2} item{3})")]
        public string GroupFormat
        {
            get { return _strGroupFormat; }
            set
            {
                // Groups are rebuilt only when the format string actually changes.
                if (value != _strGroupFormat)
                {
                    _strGroupFormat = value;
                    RebuildGroups();
                }
            }
        }

        [DefaultValue(true)]
        [Category("Behaviour")]
        public bool ShowToolTips
        {
            // Whether a ToolTip instance exists is the whole state. Turning it off disposes and
            // drops the instance, and turning it on creates a fresh one.
            get { return _oToolTip != null; }
            set
            {
                if (ShowToolTips != value)
                {
                    if (!value)
                    {
                        if (_oToolTip != null)
                        {
                            _oToolTip.Dispose();
                            _oToolTip = null;
                        }
                    }
                    else if (_oToolTip == null)
                        _oToolTip = new ToolTip();
                }
            }
        }

        /// <summary>
        /// Gets or sets the custom context menu for the List. This value will be merged on top of the default context menu.
        /// </summary>
        /// <seealso cref="BuildContextMenu()"/>
        public ContextMenu CustomContextMenu
        {
            get
            {
                return _oCustomContextMenu;
            }
            set
            {
                // Only stores the menu. RebuildContextMenu must be called for it to be merged into
                // the control's ContextMenu.
                _oCustomContextMenu = value;
            }
        }

        /// <summary>
        /// Builds the List's Context Menu.
        /// </summary>
        /// <seealso cref="ShowContextMenu"/>
        /// <seealso cref="CustomContextMenu"/>
        public void RebuildContextMenu()
        {
            // A fresh default menu is built, and the custom menu's items are merged into it with
            // MergeMenu, so the result always starts from the default entries.
            if (CustomContextMenu != null)
            {
                ContextMenu menu = BuildContextMenu();
                menu.MergeMenu(CustomContextMenu);
                ContextMenu = menu;
            }
            else
            {
                ContextMenu = BuildContextMenu();
            }
        }

        /// <summary>
        /// Builds the List's Context Menu.
        /// </summary>
        /// <returns>The ContextMenu associated to the List or null.</returns>
        /// <remarks>Override this method to customize the List's Context Menu.</remarks>
        /// <seealso cref="ShowContextMenu"/>
        /// <seealso cref="CustomContextMenu"/>
        protected virtual ContextMenu BuildContextMenu()
        {
            // Returns null when ShowContextMenu is false. Otherwise it creates a new ContextMenu,
            // but the Print and Send to Excel items are created only once, kept in fields and
            // added to each rebuilt menu.
            ContextMenu oContextMenu = null;
            if (ShowContextMenu)
            {
                oContextMenu = new ContextMenu();

                Menu.MenuItemCollection oMenuItems = oContextMenu.MenuItems;

                // Print Menu Item
                if (_oMenuItemPrint == null)
                    _oMenuItemPrint = new MenuItem(Resources.GetString("Print"), new EventHandler(MenuItemPrint_Click));
                oMenuItems.Add(_oMenuItemPrint);

                // Send To Excel Menu Item
                if (_oMenuItemSendToExcel == null)
                {
                    // The Send to Excel entry opens two sub-items: one sends all items, the other
                    // only the selected items.
                    MenuItem[] oSubItems = new MenuItem[2];
                    oSubItems[0] = new MenuItem(Resources.GetString("AllItems"), new EventHandler(MenuItemSendAllItemsToExcel_Click));
                    oSubItems[1] = new MenuItem(Resources.GetString("SelectedItems"), new EventHandler(MenuItemSendSelectedItemsToExcel_Click));
                    _oMenuItemSendToExcel = new MenuItem(Resources.GetString("SendToExcel"), oSubItems);
                }
                oMenuItems.Add(_oMenuItemSendToExcel);

                // The Popup handler is attached to each newly built menu, so print availability is
                // checked each time the menu opens.
                oContextMenu.Popup += new EventHandler(ContextMenu_Popup);
            }
            return oContextMenu;
        }

        protected virtual void ContextMenu_Popup(object sender, EventArgs e)
        {
            // Print is enabled only when the list holds at least one item; the Send to Excel entry
            // is left unchanged.
            if (Items.Count > 0)
            {
                _oMenuItemPrint.Enabled = true;
            }
            else
            {
                _oMenuItemPrint.Enabled = false;
            }
        }

        private void MenuItemPrint_Click(object sender, EventArgs e)
        {
            PrintController.DisplayPrintOptions();
        }

        private void MenuItemSendAllItemsToExcel_Click(object sender, EventArgs e)
        {
            ExcelController.SendAll();
        }

        private void MenuItemSendSelectedItemsToExcel_Click(object sender, EventArgs e)
        {
            ExcelController.SendSelected();
        }

        [Category("Appearance")]
        [DefaultValue(ShowTotalsType.None)]
        public ShowTotalsType ShowTotals
        {
            get { return _eShowTotals; }
            set
            {
                if (ShowTotals != value)
                {
                    _eShowTotals = value;
                    RecalcLayout();
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        internal bool CanShowTotals
        {
            // Totals are shown only when a totals mode is chosen and paging is off. For example,
            // ShowTotals set but AllowPaging true gives false.
            get { return (ShowTotals != ShowTotalsType.None && AllowPaging == false); }
        }

        #endregion

        #region Private / Internal Methods

        /// <summary>
        /// Both theme objects are disposed if present and then nulled, so a later InitTheme creates
        /// new ones.
        /// </summary>
        private void DisposeTheme()
        {
            if (_oTheme != null)
                _oTheme.Dispose();

            if (_oThemeHandler != null)
                _oThemeHandler.Dispose();

            _oTheme        = null;
            _oThemeHandler = null;
        }

        /// <summary>
        /// Any existing theme objects are released first, so the null checks below always create
        /// fresh LISTVIEW theme objects. When theming is off, both fields stay null.
        /// </summary>
        private void InitTheme()
        {
            DisposeTheme();

            if (ThemeSupport.IsThemed)
            {
                if (_oTheme == null)
                    _oTheme = new ThemeSupport(this, "LISTVIEW");

                if (_oThemeHandler == null)
                    _oThemeHandler = ThemeSupport.CreateHandler("LISTVIEW", this);
            }
        }

        /// <summary>
        /// Creates and configures the five child controls with designer-style code: the header, the
        /// hidden guide header, the hidden paging and horizontal scroll bars, and the disabled
        /// sizing corner. It wires their events to this List. BeginInit/EndInit bracket the two
        /// headers, and SuspendLayout with ResumeLayout(false) keeps layout from running while the
        /// children are added.
        /// </summary>
        private void InitializeComponent()
        {
			this._header = new BelneLor.Common.Controls.Header();
			this._guide = new BelneLor.Common.Controls.VHeader();
			this._pagingScrollBar = new BelneLor.Common.Controls.ExtendedScrollBar();
			this._horzScrollBar = new BelneLor.Common.Controls.ExtendedScrollBar();
			this._sizingScrollBar = new BelneLor.Common.Controls.SizingScrollBar();
			((System.ComponentModel.ISupportInitialize)(this._header)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._guide)).BeginInit();
			this.SuspendLayout();
			// 
			// _header
			// 
			this._header.Anchor = System.Windows.Forms.AnchorStyles.None;
			this._header.CausesValidation = false;
			this._header.FilterButtonFilteredArrowColour = System.Drawing.Color.White;
			this._header.FilterButtonFilteredEndGradientColour = System.Drawing.SystemColors.ControlDark;
			this._header.FilterButtonFilteredStartGradientColour = System.Drawing.SystemColors.ControlLight;
			this._header.FilterButtonNormalArrowColour = System.Drawing.Color.White;
			this._header.FilterButtonNormalEndGradientColour = System.Drawing.SystemColors.ControlDark;
			this._header.FilterButtonNormalStartGradientColour = System.Drawing.SystemColors.ControlLight;
			this._header.ImageList = null;
			this._header.Location = new System.Drawing.Point(16, 0);
			this._header.Name = "_header";
			this._header.Size = new System.Drawing.Size(320, 19);
			this._header.TabIndex = 0;
			this._header.EndTrackItem += new BelneLor.Common.Controls.ItemEventHandler(this._header_EndTrackItem);
			this._header.EndDragItem += new BelneLor.Common.Controls.ItemCancelEventHandler(this._header_EndDragItem);
			this._header.TrackItem += new BelneLor.Common.Controls.ItemCancelEventHandler(this._header_TrackItem);
			this._header.ItemClick += new BelneLor.Common.Controls.ItemEventHandler(this._header_ItemClick);
			this._header.ItemChanged += new BelneLor.Common.Controls.ItemEventHandler(this._header_ItemChanged);
			// 
			// _guide
			// 
			this._guide.Anchor = System.Windows.Forms.AnchorStyles.None;
			this._guide.CausesValidation = false;
			this._guide.FilterButtonFilteredArrowColour = System.Drawing.Color.White;
			this._guide.FilterButtonFilteredEndGradientColour = System.Drawing.SystemColors.ControlDark;
			this._guide.FilterButtonFilteredStartGradientColour = System.Drawing.SystemColors.ControlLight;
			this._guide.FilterButtonNormalArrowColour = System.Drawing.Color.White;
			this._guide.FilterButtonNormalEndGradientColour = System.Drawing.SystemColors.ControlDark;
			this._guide.FilterButtonNormalStartGradientColour = System.Drawing.SystemColors.ControlLight;
			this._guide.ImageList = null;
			this._guide.Location = new System.Drawing.Point(1, 0);
			this._guide.Name = "_guide";
			this._guide.Size = new System.Drawing.Size(19, 176);
			this._guide.TabIndex = 4;
			this._guide.Visible = false;
			this._guide.EndTrackItem += new BelneLor.Common.Controls.ItemEventHandler(this._guide_EndTrackItem);
			this._guide.BeginTrackItem += new BelneLor.Common.Controls.ItemCancelEventHandler(this._guide_BeginTrackItem);
			this._guide.TrackItem += new BelneLor.Common.Controls.ItemCancelEventHandler(this._guide_TrackItem);
			this._guide.ItemClick += new BelneLor.Common.Controls.ItemEventHandler(this._guide_ItemClick);
			this._guide.HitTestItem += new BelneLor.Common.Controls.ItemHitTestEventHandler(this._guide_HitTestItem);
			// 
			// _pagingScrollBar
			// 
			this._pagingScrollBar.Anchor = System.Windows.Forms.AnchorStyles.None;
			this._pagingScrollBar.CausesValidation = false;
			this._pagingScrollBar.LargeChange = 10;
			this._pagingScrollBar.Location = new System.Drawing.Point(312, 0);
			this._pagingScrollBar.Maximum = 100;
			this._pagingScrollBar.Minimum = 0;
			this._pagingScrollBar.Name = "_pagingScrollBar";
			this._pagingScrollBar.ShowExtended = false;
			this._pagingScrollBar.ShowStandard = true;
			this._pagingScrollBar.Size = new System.Drawing.Size(17, 176);
			this._pagingScrollBar.SmallChange = 1;
			this._pagingScrollBar.TabIndex = 1;
			this._pagingScrollBar.TabStop = false;
			this._pagingScrollBar.Value = 0;
			this._pagingScrollBar.Visible = false;
			this._pagingScrollBar.Scroll += new BelneLor.Common.Controls.ExtendedScrollBar.ScrollEventHandler(this.pagingScrollBar_Scroll);
			// 
			// _horzScrollBar
			// 
			this._horzScrollBar.Anchor = System.Windows.Forms.AnchorStyles.None;
			this._horzScrollBar.CausesValidation = false;
			this._horzScrollBar.LargeChange = 1;
			this._horzScrollBar.Location = new System.Drawing.Point(1, 176);
			this._horzScrollBar.Maximum = 100;
			this._horzScrollBar.Minimum = 0;
			this._horzScrollBar.Name = "_horzScrollBar";
			this._horzScrollBar.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this._horzScrollBar.ShowExtended = false;
			this._horzScrollBar.ShowStandard = true;
			this._horzScrollBar.Size = new System.Drawing.Size(328, 17);
			this._horzScrollBar.SmallChange = 1;
			this._horzScrollBar.TabIndex = 2;
			this._horzScrollBar.TabStop = false;
			this._horzScrollBar.Value = 0;
			this._horzScrollBar.Visible = false;
			this._horzScrollBar.ValueChanged += new BelneLor.Common.Controls.ExtendedScrollBar.ValueChangedHandler(this.horzScrollBar_ValueChanged);
			this._horzScrollBar.Scroll += new BelneLor.Common.Controls.ExtendedScrollBar.ScrollEventHandler(this.horzScrollBar_Scroll);
			// 
			// _sizingScrollBar
			// 
			this._sizingScrollBar.Cursor = System.Windows.Forms.Cursors.Default;
			this._sizingScrollBar.Enabled = false;
			this._sizingScrollBar.Location = new System.Drawing.Point(328, 176);
			this._sizingScrollBar.Name = "_sizingScrollBar";
			this._sizingScrollBar.Size = new System.Drawing.Size(17, 17);
			this._sizingScrollBar.TabIndex = 3;
			// 
			// List
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this._horzScrollBar);
			this.Controls.Add(this._pagingScrollBar);
			this.Controls.Add(this._sizingScrollBar);
			this.Controls.Add(this._guide);
			this.Controls.Add(this._header);
			this.Size = new System.Drawing.Size(352, 200);
			((System.ComponentModel.ISupportInitialize)(this._header)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._guide)).EndInit();
			this.ResumeLayout(false);

		}

        #endregion
    }
}
