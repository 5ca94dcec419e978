/*
 * Describes one column of a List control: its data binding (DisplayMember, ValueMember and a
 * cached PropertyDescriptor), its appearance and the totals shown for it. Colours and the font are
 * stored only when set on the column, with null or Color.Transparent meaning "inherit", and the
 * getters then fall back to the owning List and after that to the Control defaults. Boolean
 * options are bits in one StateFlags field. Setters that change a value raise OnPropertyChanged
 * with the matching PROPERTY_ name. Binding changes drop the cached descriptor, so it is resolved
 * again through GetPropertyDescriptorWorker on the next read.
 */
using BelneLor.Common.Helper;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using BelneLor.Common.Exceptions;

namespace BelneLor.Common.Controls
{
	/// <summary>
	/// Represents a column in a List control.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class ListColumn : HeaderItem, ICloneable
	{
		#region Constructor

		/// <summary>
		/// Every field gets its starting value from Init, so a new column matches the DefaultValue
		/// attributes on its properties.
		/// </summary>
		public ListColumn()
		{
			Init();
		}

		#endregion

		#region Enumerations/Constants

		/// <summary>
		/// Each flag is one bit of _eState and is read and written through GetState and SetState.
		/// Combined values are plain ORs, for example AllowSelect | ShowTotals = 0x06.
		/// </summary>
		[Flags()]
		private enum StateFlags
		{
			AutoSize 					= 0x01,
			AllowSelect					= 0x02,
			ShowTotals					= 0x04,
			Hyperlink					= 0x08,
			Horizontal					= 0x10
		}

		/// <summary>
		/// These names are passed to OnPropertyChanged, so listeners can tell which property of the
		/// column changed.
		/// </summary>
		private const string PROPERTY_VALUEMEMBER				= "ValueMember";
		private const string PROPERTY_DISPLAYMEMBER				= "DisplayMember";
		private const string PROPERTY_CONTENTALIGNMENT			= "ContentAlignment";
		private const string PROPERTY_AUTOSIZE					= "AutoSize";
		private const string PROPERTY_FONT						= "Font";
		private const string PROPERTY_BACKCOLOR					= "BackColor";
		private const string PROPERTY_FORECOLOR					= "ForeColor";
		private const string PROPERTY_ALLOWSELECT				= "AllowSelect";
		private const string PROPERTY_SHOWTOTALS				= "ShowTotals";	
		private const string PROPERTY_TOTALBACKCOLOR			= "TotalBackColor";
		private const string PROPERTY_TOTALFORECOLOR			= "TotalForeColor";
		private const string PROPERTY_TOTALTOOLTIP				= "TotalTooltip";
		private const string PROPERTY_TOTALFORMATMASK			= "TotalFormatMask";

		#endregion

		#region Init

		private void Init()
		{
			_strDisplayMember = string.Empty;
			_strValueMember = string.Empty;
			_eContentAlignment = ContentAlignment.MiddleLeft;
			_oFont = null;
			_oBackColor = Color.Transparent;
			_oForeColor = Color.Transparent;
			// The starting state is 0x06: AllowSelect and ShowTotals are on, while AutoSize and
			// Hyperlink are off. This matches the DefaultValue(true) and DefaultValue(false)
			// attributes below.
			_eState = StateFlags.AllowSelect | StateFlags.ShowTotals;
			_eFormatting = ColumnFormatting.Default;

			#region default values (no notify)

			_oTotalBackColor = Color.Transparent;
			_oTotalForeColor = Color.Transparent;
			_strTotalTooltip = string.Empty;
			_strTotalFormatMask = "{0}";
			// decimal.MinValue marks that no total was assigned. The Total getter then falls back
			// to parsing List.Totals.
			_dTotal = decimal.MinValue;

			#endregion

		}


		#endregion

		#region Properties

		/// <summary>
		/// A null _oFont means the column has no font of its own and Font inherits one.
		/// </summary>
		private System.Drawing.Font _oFont;
		private System.Drawing.Font _oHyperlinkFont;
		/// <summary>
		/// Color.Transparent is the "not set" marker for the colour fields, so a column cannot
		/// store Transparent as a real colour of its own.
		/// </summary>
		private System.Drawing.Color _oBackColor;
		private System.Drawing.Color _oForeColor;

		/// <summary>
		/// This value only matters while the owning List allows sorting; see Sortable.
		/// </summary>
		private bool _bSortable = true;


		private string _strDisplayMember;
		private string _strValueMember;
		private List _oList;
		private ContentAlignment _eContentAlignment;
		/// <summary>
		/// This descriptor is cached. It is cleared when DisplayMember or ValueMember changes, and
		/// by ResetPropertyDescriptor.
		/// </summary>
		private PropertyDescriptor _oPropertyDescriptor;
		private StateFlags _eState;
        private ColumnFormatting _eFormatting;


		private Color _oTotalBackColor;
		private Color _oTotalForeColor;
		private string _strTotalTooltip;
		/// <summary>
		/// Created on first use by TotalSubItem.
		/// </summary>
		private ListSubItem _oTotalSubItem;
		private string _strTotalFormatMask;

		private decimal _dTotal;

		#region internal ...

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal List List
		{
			get
			{
				return _oList;
			}
			set
			{
				_oList = value;
			}
		}

		#endregion

		#region DataSource

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object DataSource
		{
			get
			{
				// A column that is not attached to a List has no data source.
				if (_oList != null)
				{
					return _oList.DataSource;
				}

				return null;
			}
		}

		#endregion

		#region DisplayMember

		[DefaultValue("")]
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design","System.Drawing.Design.UITypeEditor,System.Drawing")]
		[TypeConverter("System.Windows.Forms.Design.DataMemberFieldConverter, System.Design")]
		[Category("Data")]
		public string DisplayMember
		{
			get
			{
				return _strDisplayMember;
			}
			set
			{
				if (_strDisplayMember.CompareTo(value) != 0)
				{
					_strDisplayMember = value;
					// Dropping the cached descriptor makes the PropertyDescriptor getter resolve
					// the new member on its next read.
					_oPropertyDescriptor = null;
					if (List != null)
					{
						// The owning list is told to reload its data source, because the displayed
						// member changed.
						List.RefreshDataSourceWhenColumnsChanged = true;
					}
					OnPropertyChanged(PROPERTY_DISPLAYMEMBER);
				}
			}
		}
		#endregion

		#region ActualValueMember

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string ActualValueMember
		{
			get
			{
				string strValueMember = this.ValueMember;
				// An empty ValueMember falls back to DisplayMember. For example, ValueMember ""
				// with DisplayMember "Name" gives "Name".
				if (StringHelper.IsEmpty(strValueMember))
				{
					strValueMember = this.DisplayMember;
				}

				return strValueMember;
			}
		}

		#endregion

		#region ValueMember

		[DefaultValue("")]
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design","System.Drawing.Design.UITypeEditor,System.Drawing")]
		[TypeConverter("System.Windows.Forms.Design.DataMemberFieldConverter, System.Design")]
		[Category("Data")]
		public string ValueMember
		{
			get
			{
				return _strValueMember;
			}
			set
			{
				if (_strValueMember.CompareTo(value) != 0)
				{
					_strValueMember = value;
					// The cache is cleared here too, because PropertyDescriptor binds to
					// ValueMember whenever DisplayMember is empty.
					_oPropertyDescriptor = null;
					OnPropertyChanged(PROPERTY_VALUEMEMBER);
				}
			}
		}

		#endregion

		#region ContentAlignment

		[Category("Appearance")]
		[DefaultValue(ContentAlignment.MiddleLeft)]
		public ContentAlignment ContentAlignment
		{
			get
			{
				return _eContentAlignment;
			}
			set
			{
				if (_eContentAlignment != value)
				{
					_eContentAlignment = value;
					OnPropertyChanged(PROPERTY_CONTENTALIGNMENT);
					_eContentAlignment = value;
				}
			}
		}
		#endregion

		#region AutoSize

		[DefaultValue(false)]
		[Category("Behaviour")]
		public bool AutoSize
		{
			get
			{
				return GetState(StateFlags.AutoSize);
			}
			set
			{
				if (this.AutoSize != value)
				{
					SetState(StateFlags.AutoSize, value);
					OnPropertyChanged(PROPERTY_AUTOSIZE);
				}
			}
		}
		#endregion

		#region ShowTotals

		[DefaultValue(true)]
		[Category("Appearance")]
		public bool ShowTotals
		{
			get
			{
				return GetState(StateFlags.ShowTotals);
			}
			set
			{
				if (this.ShowTotals != value)
				{
					SetState(StateFlags.ShowTotals, value);
					OnPropertyChanged(PROPERTY_SHOWTOTALS);
				}
			}
		}
		#endregion

		#region Font

		[Category("Appearance")]
		public Font Font
		{
			get
			{
				// The font is chosen from the column's own font, then the List's font, then
				// Control.DefaultFont.
				if (_oFont != null)
				{
					return _oFont;
				}

				if (_oList != null)
				{
					return (_oList.Font);
				}
				
				return Control.DefaultFont;
			}
			set
			{
				if (_oFont != value)
				{
					_oFont = value;
					OnPropertyChanged(PROPERTY_FONT);
				}
			}
		}

		public bool ShouldSerializeFont()
		{
			// With no List, only an explicitly set font is serialized. With a List, a font is
			// serialized only if it differs from the List's font.
			if ((_oList == null) || (_oFont == null))
			{
				return (_oFont != null);
			}

			return (!_oList.Font.Equals(_oFont));
		}

		#endregion

		#region BackColor ...

		[Category("Appearance")]
		public Color BackColor
		{
			get
			{
				// A set colour wins. Otherwise the List's BackColor is used, or
				// Control.DefaultBackColor when there is no List.
				if (_oBackColor != Color.Transparent)
				{
					return _oBackColor;
				}

				if (_oList != null)
				{
					return _oList.BackColor;
				}

				return Control.DefaultBackColor;
			}
			set
			{
				if (_oBackColor != value)
				{
					_oBackColor = value;

					// A value equal to the List's colour is stored as Transparent, so the column
					// keeps following the List. For example, with List.BackColor White, setting
					// White stores Transparent, and a later List change to Gray then shows Gray.
					if (!ShouldSerializeBackColor())
					{
						_oBackColor = Color.Transparent;
					}

					OnPropertyChanged(PROPERTY_BACKCOLOR);
				}
			}
		}

		public bool ShouldSerializeBackColor()
		{
			// With no List, any set colour is serialized. With a List, a colour is serialized only
			// while it differs from the List's colour.
			if ((_oList == null) || (_oBackColor == Color.Transparent))
			{
				return (_oBackColor != Color.Transparent);
			}

			return (_oList.BackColor != _oBackColor);
		}

		#endregion

		#region ForeColor ...

		[Category("Appearance")]
		public Color ForeColor
		{
			get
			{
				if (_oForeColor != Color.Transparent)
				{
					return _oForeColor;
				}

				if (_oList != null)
				{
					return _oList.ForeColor;
				}

				return Control.DefaultForeColor;
			}
			// Uses the same rule as BackColor: a colour equal to the List's ForeColor is stored as
			// Transparent, so the column follows the List.
			set
			{
				if (_oForeColor != value)
				{
					_oForeColor = value;
					if (!ShouldSerializeForeColor())
					{
						_oForeColor = Color.Transparent;
					}
					OnPropertyChanged(PROPERTY_FORECOLOR);
				}
			}
		}

		public bool ShouldSerializeForeColor()
		{
			if ((_oList == null) || (_oForeColor == Color.Transparent))
			{
				return (_oForeColor != Color.Transparent);
			}

			return (_oList.ForeColor != _oForeColor);
		}

		#endregion

		#region TotalXxxColor ...

		#region TotalBackColor ...

		[Category("Appearance")]
		public Color TotalBackColor
		{
			get
			{
				if (_oTotalBackColor != Color.Transparent)
				{
					return _oTotalBackColor;
				}

				if (_oList != null)
				{
					// The List's own TotalBackColor is the first fallback.
					// Control.DefaultBackColor is used only when the column is unattached.
					return _oList.TotalBackColor;
				}

				return Control.DefaultBackColor;
			}
			set
			{
				// Uses the same inherit rule as BackColor, but compares against
				// List.TotalBackColor.
				if (_oTotalBackColor != value)
				{
					_oTotalBackColor = value;

					if (!ShouldSerializeTotalBackColor())
					{
						_oTotalBackColor = Color.Transparent;
					}

					OnPropertyChanged(PROPERTY_TOTALBACKCOLOR);
				}
			}
		}

		public bool ShouldSerializeTotalBackColor()
		{
			if ((_oList == null) || (_oTotalBackColor == Color.Transparent))
			{
				return (_oTotalBackColor != Color.Transparent);
			}

			return (_oList.TotalBackColor != _oTotalBackColor);
		}

		#endregion

		#region TotalForeColor ...

		[Category("Appearance")]
		public Color TotalForeColor
		{
			get
			{
				if (_oTotalForeColor != Color.Transparent)
				{
					return _oTotalForeColor;
				}

				if (_oList != null)
				{
					return _oList.TotalForeColor;
				}

				return Control.DefaultForeColor;
			}
			set
			{
				// Uses the same inherit rule, compared against List.TotalForeColor.
				// Control.DefaultForeColor is the fallback when there is no List.
				if (_oTotalForeColor != value)
				{
					_oTotalForeColor = value;
					if (!ShouldSerializeTotalForeColor())
					{
						_oTotalForeColor = Color.Transparent;
					}
					OnPropertyChanged(PROPERTY_TOTALFORECOLOR);
				}
			}
		}

		public bool ShouldSerializeTotalForeColor()
		{
			if ((_oList == null) || (_oTotalForeColor == Color.Transparent))
			{
				return (_oTotalForeColor != Color.Transparent);
			}

			return (_oList.TotalForeColor != _oTotalForeColor);
		}

		#endregion

		#endregion

		#region TotalTooltip

		public string TotalTooltip
		{
			get
			{
				return _strTotalTooltip;
			}
			// No change notification is raised. The text reaches the total cell because
			// TotalSubItem copies it on every read.
			set
			{
				_strTotalTooltip = value;
			}
		}

		
		public bool ShouldSerializeTotalTooltip()
		{
			return (_strTotalTooltip != string.Empty);
		}

		#endregion

		#region TotalFormatMask

		[DefaultValue("{0}")]
		[Category("Appearance")]
		public string TotalFormatMask
		{
			get
			{
				return _strTotalFormatMask;
			}
			set
			{
				// The change is announced on every assignment, even when the value is unchanged.
				_strTotalFormatMask = value;
				OnPropertyChanged(PROPERTY_TOTALFORMATMASK);
			}
		}

		#endregion

		#region TotaSubItem

		internal ListSubItem TotalSubItem
		{
			get
			{
				// The total subitem is created once, with no text and with tooltips on. Its
				// tooltip is refreshed on each read so that it tracks TotalTooltip.
				if (_oTotalSubItem == null)
				{
					_oTotalSubItem = new ListSubItem((string) null);
					_oTotalSubItem.ShowTooltip = true;
				}

				_oTotalSubItem.ToolTip = _strTotalTooltip;

				return _oTotalSubItem;
			}
		}

		#endregion

		#region AllowSelect

		[DefaultValue(true)]
		[Category("Behaviour")]
		public bool AllowSelect
		{
			get
			{
				return GetState(StateFlags.AllowSelect);
			}
			set
			{
				if (this.AllowSelect != value)
				{
					SetState(StateFlags.AllowSelect, value);
					OnPropertyChanged(PROPERTY_ALLOWSELECT);
				}
			}
		}

		#endregion

		#region PropertyDescriptor

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public PropertyDescriptor PropertyDescriptor
		{
			get
			{
				// The descriptor is resolved lazily from the data source's type, using
				// DisplayMember or, when that is empty, ValueMember. A null result is not cached,
				// so it is looked up again on the next read.
				if ((_oPropertyDescriptor == null) && (_oList != null) && (_oList.DataSource != null))
				{
					_oPropertyDescriptor = GetPropertyDescriptor(_oList.DataSource.GetType(), ((StringHelper.IsEmpty(this.DisplayMember))?(this.ValueMember):(this.DisplayMember)));
				}
				return _oPropertyDescriptor;
			}
			set
			{
				_oPropertyDescriptor = value;
			}
		}

		/// <summary>
		/// Resolves by type alone. Because no instance is walked, a null value midway along a
		/// dotted path cannot end the lookup here.
		/// </summary>
		public PropertyDescriptor GetPropertyDescriptor(Type dataSourceType, string member)
		{
			object dataSource = null;
			return (GetPropertyDescriptorWorker(ref dataSource, dataSourceType, member));
		}

		/// <summary>
		/// Walks the actual instance. On return, dataSource holds the object that owns the final
		/// property. For "A.B.C" that is the value of A.B. For a member with no dot, dataSource is
		/// left unchanged.
		/// </summary>
		public PropertyDescriptor GetPropertyDescriptor(ref object dataSource, string member)
		{
			return (GetPropertyDescriptorWorker(ref dataSource, null, member));
		}
		
		protected PropertyDescriptor GetPropertyDescriptorWorker(ref object dataSource, Type dataSourceType, string member)
		{
			if (StringHelper.IsEmpty(member))
			{
				return null;
			}

			PropertyDescriptor childProperty = null;
			// A supplied instance decides the type, overriding dataSourceType.
			if (dataSource != null)
			{
				dataSourceType = dataSource.GetType();
			}

			// For IList sources, the element type is taken from the type's default "Item" indexer,
			// so members are looked up on the element rather than on the list. For example, a list
			// typed with Customer items resolves "Name" on Customer.
			if (typeof(System.Collections.IList).IsAssignableFrom(dataSourceType))
			{
				System.Reflection.MemberInfo[] members = dataSourceType.GetDefaultMembers();
				if (members != null)
				{
					foreach (System.Reflection.MemberInfo memberInfo in members)
					{
						if (memberInfo is System.Reflection.PropertyInfo)
						{
							System.Reflection.PropertyInfo pi = (System.Reflection.PropertyInfo) memberInfo;
							if (pi.Name == "Item")
							{
								dataSourceType = pi.PropertyType;
								break;
							}
						}
					}
				}
			}

			PropertyDescriptorCollection propertyDescriptorCollection = PropertyHelper.GetPropertyDescriptorCollection(dataSourceType);
			if (member.IndexOf('.') == -1)
			{
				// A member with no dot is a single lookup. PropertyDescriptorCollection returns
				// null for an unknown name.
				return propertyDescriptorCollection[member];
			}

			// A dotted path is followed one segment at a time. For "Customer.Address.City",
			// Customer is found on the source type, then Address on Customer's type, then City,
			// whose descriptor is returned. A missing segment ends the walk with null.
			System.Collections.ArrayList arrayList = new System.Collections.ArrayList(member.Split('.'));
			for (int i = 0, j = arrayList.Count; i < j; i++)
			{
				childProperty = propertyDescriptorCollection[(string) arrayList[i]];
				if (childProperty == null)
				{
					break;
				}

				if ((i + 1) < j)
				{
					dataSourceType = childProperty.PropertyType;
					if (dataSource != null)
					{
						// to handle null instances
						try
						{
							// A getter that throws, or an intermediate value that is null, makes
							// the whole path unresolvable, so null is returned.
							dataSource = childProperty.GetValue(dataSource);
						}
						catch
						{
							return null;
						}

						if (dataSource == null)
						{
							return null;
						}
					}

					// to handle templates
					if (dataSourceType == null)
					{
						return null;
					}

					propertyDescriptorCollection = PropertyHelper.GetPropertyDescriptorCollection(dataSourceType);
				}
			}

			return childProperty;
		}

		#endregion

		#region Formatting

		[DefaultValue(ColumnFormatting.Default)]
		[Category("Appearance")]
		public ColumnFormatting Formatting
		{
			get
			{
                return _eFormatting;
			}
			set
			{
				_eFormatting = value;
			}
		}

		#endregion

		#region Hyperlink

		[DefaultValue(false)]
		[Category("Behaviour")]
		public bool Hyperlink
		{
			get
			{
				return GetState(StateFlags.Hyperlink);
			}
			set
			{
				if (Hyperlink != value)
				{
					SetState(StateFlags.Hyperlink, value);
				}
			}
		}

		internal Font HyperlinkFont
		{
			get
			{
				if (_oHyperlinkFont == null)
				{
					// The underlined font is built from Font on first use and then cached, so it
					// is not rebuilt when Font changes later.
					_oHyperlinkFont = new Font(Font, FontStyle.Underline);
				}			

				return _oHyperlinkFont;
			}
		}
		#endregion

		#region Total

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public decimal Total
		{
			get
			{
				if (List != null)
				{
					// The guard applies only while attached: reading Total with totals disabled on
					// the column, or with the List's ShowTotals set to None, goes to
					// ExceptionManager's invalid-operation call.
					if (!ShowTotals || (List.ShowTotals == ShowTotalsType.None))
					{
						ExceptionManager.ThrowInvalidOperationException();
					}
				}

				decimal dTotal = TotalRaw;
				// With no explicit total, the List's text for this column index is parsed. For
				// example, "12.50" becomes 12.50m under the current culture. Unparsable text
				// leaves decimal.MinValue as the result.
				if ((dTotal == decimal.MinValue) && (List != null))
				{
					string strTotal = List.Totals[this.Index];
					if (strTotal != null)
					{
						try
						{
							dTotal = decimal.Parse(strTotal);
						}
						catch (FormatException)
						{
						}
					}
				}
				return dTotal;
			}
			set
			{
				TotalRaw = value;
			}
		}

		
		/// <summary>
		/// Unlike Total, this reads and writes the stored value with no ShowTotals check and no
		/// fallback to List.Totals.
		/// </summary>
		internal decimal TotalRaw
		{
			get
			{
				return _dTotal;
			}
			set
			{
				_dTotal = value;
			}
		}

		
		#endregion

		#region Sortable
		[DefaultValue(true)]
		[Category("Behaviour")]
		[Browsable(true)]
		public bool Sortable
		{
			get
			{
				bool temp = false;
				// Sortable reports false when the column is unattached or the List disallows
				// sorting, whatever value was assigned.
				if (this.List != null && this.List.AllowSort)
				{
					temp = _bSortable;
				}
				return temp;
			}
			set
			{
				_bSortable = value;
			}
		}
		#endregion

		#endregion

		#region ResetPropertyDescriptor

		/// <summary>
		/// Drops the cached property descriptor, so the binding is resolved again on next use.
		/// </summary>
		internal void ResetPropertyDescriptor()
		{
			_oPropertyDescriptor = null;
		}

		#endregion

		#region ICloneable

		object ICloneable.Clone()
		{
			// Only the header settings are copied. Binding members, colours, fonts, totals and
			// state flags start from Init's defaults in the clone.
			ListColumn column = new ListColumn();

			column.Caption = this.Caption;
			column.Width = this.Width;
			column.Alignment = this.Alignment;
			column.ImageAlignment = this.ImageAlignment;
			column.Sort = this.Sort;
			column.ImageIndex = this.ImageIndex;

			return column;
		}

		#endregion

		#region State

		private void SetState(StateFlags state, bool set)
		{
			// For example, with _eState at 0x06, setting AutoSize gives 0x07, and clearing
			// ShowTotals then gives 0x03.
			if (set)
			{
				_eState |= state;
			}
			else
			{
				_eState &= ~state;
			}
		}

		private bool GetState(StateFlags state)
		{
			return ((_eState & state) != 0);
		}

		#endregion ...

		#region GetFormatting

		/// <summary>
		/// Gets value whether specified formatting flag has been set.
		/// </summary>
		/// <param name="flag">Must contain a single flag (not an bitmask with all desired flags).</param>
		protected internal bool GetFormatting(ColumnFormatting flag)
		{
			// The test is a non-zero intersection, so a mask of several flags would report true
			// when any one of them is set.
			return ((_eFormatting & flag) != 0);
		}

		#endregion ...
	}
}
