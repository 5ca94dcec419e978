using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Globalization;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using BelneLor.Common.Collections;
using BelneLor.Common.Controls;
using BelneLor.Common.Events;
using BelneLor.Common.Integration;

namespace BelneLor.Common.Controls
{
    /// <summary>
    /// Represents an <see cref="BelneLor.List"/> item
    /// </summary>
	[Serializable, ToolboxItem(false), DesignTimeVisible(false), DefaultProperty("SubItems"), TypeConverter(typeof(ListItem.ListItemConverter))]
	public class ListItem : IBindingObject, ICloneable, ISerializable
	{
		//constants
		private const char CR = (char) '\n';
		private const int NO_HEIGHT = -1;
		private const int NO_IMAGE = -1;
		private const int NO_INDEX = -1;
		private const string PROPERTY_COUNT = "Count";
		private const string PROPERTY_FONT = "Font";
		private const string PROPERTY_BACKCOLOR = "BackColor";
		private const string PROPERTY_FORECOLOR = "ForeColor";
		private const string PROPERTY_TAG = "Tag";
		private const string PROPERTY_VISIBLE = "Visible";
		private const string PROPERTY_ALLOWSELECT = "AllowSelect";
		private const string PROPERTY_ALLOWCHECK = "AllowCheck";
		private const string PROPERTY_HEIGHT = "Height";
		private const string PROPERTY_SUBITEM = "SubItem";
		internal const string PROPERTY_CACHE = "Cache";

		//instance variables
		private ListSubItemCollection _oSubItems;
		private ListItemChildren _oChildItems;
		private ListItem _oParent;
		private int _iPreferredHeight;
		private int _iHeight;
		private List _oList;
		private Font _oFont;
		private Color _oBackColor;
		private Color _oForeColor;
		private object _oTag;
		private ListSubItem _oSelectedSubItem;
		private PropertyStateFlags _ePropertyState;
		private object _oDataSource;
		private ListItemStateFlags _eCacheState;
		private ListChangedEventHandler _oSubItemsChangedDelegate;
		private int _iIndex;

		/// <summary>Initializes a new instance of the <see cref="BelneLor.Common.ListItem"/> class.</summary>
		/// <param name="text">A <see cref="System.String"/> that represents the text displayed in the list item.</param>
		public ListItem(string text)
		{
			this.Init();
			ListSubItemCollection oSubItems = this.SubItems;
			oSubItems.BeginUpdate();
			oSubItems.Add(new ListSubItem(text));
			oSubItems.EndUpdate();
			// Constructing stays set until the sub-items are in place. SubItems_Changed skips
			// invalidating the list while it is set, because the item may have no list or index
			// yet.
			_eCacheState &= ~ListItemStateFlags.Constructing;
		} //ListItem

		/// <summary>Initializes a new instance of the <see cref="BelneLor.Common.ListItem"/> class.</summary>
		/// <param name="list"></param>
		/// <param name="index"></param>
		/// <param name="dataSource"></param>
		internal ListItem(List list, int index, object dataSource)
		{
			this.Init();
			_oList = list;
			this.DataSource = dataSource;
			int iColumns = _oList.Columns.Count - 1;
			ListSubItemCollection oSubItems = this.SubItems;
			oSubItems.BeginUpdate();
			// This runs once per column. Three columns start iColumns at 2 and add sub-items for
			// 2, 1 and 0; with no columns it adds none.
			while(iColumns-- >= 0)
			{
				oSubItems.Add(new ListSubItem());
			}
			oSubItems.EndUpdate();
			_eCacheState &= ~ListItemStateFlags.Constructing;
		} //ListItem

		/// <summary>Initializes a new instance of the <see cref="BelneLor.Common.ListItem"/> class.</summary>
		/// <param name="font"></param>
		/// <param name="backColor"></param>
		/// <param name="foreColor"></param>
		/// <param name="subItems"></param>
		/// <param name="visible"></param>
		/// <param name="allowSelect"></param>
		public ListItem(Font font, Color backColor, Color foreColor, ListSubItem[] subItems, bool visible, bool allowSelect)
		{
			this.Init();
			_oFont = font;
			_oBackColor = backColor;
			_oForeColor = foreColor;
			ListSubItemCollection oSubItems = this.SubItems;
			oSubItems.BeginUpdate();
			// The given sub-items are added as they are, not copied. A null array throws.
			foreach(ListSubItem o in subItems)
			{
				oSubItems.Add(o);
			}
			oSubItems.EndUpdate();
			if (!visible)
			{
				// Init sets both flags, so only a false argument needs handling.
				this.SetState(PropertyStateFlags.Visible, false);
			}
			if (!allowSelect)
			{
				this.SetState(PropertyStateFlags.AllowSelect, false);
			}
			_eCacheState &= ~ListItemStateFlags.Constructing;
		} //ListItem

		/// <summary>
		/// Initializes a new instance of the <see cref="BelneLor.Common.ListItem"/> class.
		/// Creates an <see cref="BelneLor.Common.ListItem"/>.
		/// </summary>
		public ListItem() : this(String.Empty)
		{
		} //ListItem

		//---------------------------------------------------------------

		private void Init()
		{
			// This must run before SubItems is first read, because the getter subscribes this
			// delegate when it creates the collection.
			_oSubItemsChangedDelegate = new ListChangedEventHandler(SubItems_Changed);
			_iHeight = ListItem.NO_HEIGHT;
			_iPreferredHeight = ListItem.NO_HEIGHT;
			_oFont = null;
			_oBackColor = Color.Transparent;
			_oForeColor = Color.Transparent;
			_oTag = null;
			_ePropertyState = PropertyStateFlags.Visible | PropertyStateFlags.AllowSelect;
			// Every constructor clears this flag as its last step.
			_eCacheState = ListItemStateFlags.Constructing;
			_iIndex = ListItem.NO_INDEX;
		} //Init

		//---------------------------------------------------------------

		/// <summary>
		/// Creates a copy of the <see cref="BelneLor.Common.ListItem"/>.
		/// </summary>
		/// <returns>The cloned object.</returns>
        public object Clone()
		{
			// Only the font, colours, tag, sub-items, visibility and selectability are copied. The
			// clone has no list, parent, data source or children.
			ListSubItem[] arrSubItems = new ListSubItem[this.SubItems.Count];
			for (int i = 0; i < arrSubItems.Length; i++)
			{
				arrSubItems[i] = (ListSubItem)this.SubItems[i].Clone();
			}
			ListItem oListItem = new ListItem(_oFont, _oBackColor, _oForeColor, arrSubItems, this.Visible, this.AllowSelect);
			oListItem.Font = _oFont;
			oListItem.BackColor = _oBackColor;
			oListItem.ForeColor = _oForeColor;
			oListItem.Tag = _oTag;
			oListItem.Visible = this.Visible;
			oListItem.AllowSelect = this.AllowSelect;
			return oListItem;
		} //Clone

		/// <summary>Initializes a new instance of the <see cref="BelneLor.Common.ListItem"/> class.</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public ListItem(SerializationInfo info, StreamingContext context)
		{
			this.Init();
			_oFont = (Font) info.GetValue(ListItem.PROPERTY_FONT, typeof(Font));
			_oBackColor = (Color) info.GetValue(ListItem.PROPERTY_BACKCOLOR, typeof(Color));
			_oForeColor = (Color) info.GetValue(ListItem.PROPERTY_FORECOLOR, typeof(Color));
			// The count read here decides how many sub-items are read back from the same
			// serialization data.
			int iCount = (int) info.GetValue(ListItem.PROPERTY_COUNT, typeof(int));
			ListSubItemCollection oSubItems = this.SubItems;
			oSubItems.BeginUpdate();
			// Reads exactly the count that GetObjectData wrote. The sub-items must be read in the
			// same order they were written.
			while(iCount-- != 0)
			{
				oSubItems.Add(new ListSubItem(info, context));
			}
			oSubItems.EndUpdate();
			if (!info.GetBoolean(ListItem.PROPERTY_VISIBLE))
			{
				this.SetState(PropertyStateFlags.Visible, false);
			}
			if (!info.GetBoolean(ListItem.PROPERTY_ALLOWSELECT))
			{
				this.SetState(PropertyStateFlags.AllowSelect, false);
			}
			_eCacheState &= ~ListItemStateFlags.Constructing;
		} //ListItem

		//---------------------------------------------------------------

		//implements
		/// <summary>
		/// Implements the <see cref="System.Runtime.Serialization.ISerializable"/> interface.
		/// Populates a <see cref="System.Runtime.Serialization.SerializationInfo"/> with the 
		/// data needed to serialize the target object.
		/// </summary>
		/// <param name="info">
		/// The object containing serialized data are stored.
		/// </param>
		/// <param name="context">
		/// The source and destination of the serialized stream associated with the deserialized object.
		/// </param>
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// These names must match those read by the serialization constructor. Tag, data
			// source, height, check state and children are not written.
			info.AddValue(ListItem.PROPERTY_FONT, _oFont);
			info.AddValue(ListItem.PROPERTY_BACKCOLOR, _oBackColor);
			info.AddValue(ListItem.PROPERTY_FORECOLOR, _oForeColor);
			info.AddValue(ListItem.PROPERTY_COUNT, this.SubItems.Count);
			foreach(ListSubItem oSubItem in this.SubItems)
			{
				((ISerializable) oSubItem).GetObjectData(info, context);
			}
			info.AddValue(ListItem.PROPERTY_VISIBLE, this.Visible);
			info.AddValue(ListItem.PROPERTY_ALLOWSELECT, this.AllowSelect);
		} //ISerializable.GetObjectData

		//---------------------------------------------------------------

		/// <summary>Class that implements custom <see cref="TypeConverter"/> for <see cref="BelneLor.ListItem"/>.</summary>
		public class ListItemConverter	: ExpandableObjectConverter
		{
			/// <summary>
			/// Implements the <see cref="System.ComponentModel.TypeConverter.CanConvertTo(System.ComponentModel.ITypeDescriptorContext, System.Type)"/>
			/// method.
			/// </summary>
			/// <param name="context">The formatter context.</param>
			/// <param name="destinationType">The destination type.</param>
			/// <returns>Value indicating whether this converter can convert an object to the given destination type.</returns>
			public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
			{
				if (destinationType == typeof(InstanceDescriptor))
					return true; 
				return base.CanConvertTo(context, destinationType);
			} //CanConvertTo

			/// <summary>
			/// Implements the <see cref="System.ComponentModel.TypeConverter.ConvertTo(System.ComponentModel.ITypeDescriptorContext, System.Globalization.CultureInfo, object, System.Type)"/>
			/// method.
			/// </summary>
			/// <param name="context">
			/// TableFormat context.
			/// </param>
			/// <param name="culture">
			/// A <see cref="T:System.Globalization.CultureInfo"/>.
			/// </param>
			/// <param name="value">
			/// The object to convert.
			/// </param>
			/// <param name="destinationType">
			/// The destination <see cref="T:System.Type"/> to convert the object to.
			/// </param>
			/// <returns>
			/// An <see cref="System.Object"/> that represents the converted value.
			/// </returns>
			public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) 
			{ 
				if (destinationType == typeof(InstanceDescriptor)) 
				{ 
					ListItem oListItem = (ListItem) value; 
					// The cast relies on ListSubItemCollection being an ArrayList.
					ArrayList arrSubItems = (ArrayList) oListItem.SubItems;
					ListSubItem [] arrListSubItem = new ListSubItem[arrSubItems.Count];
					int i = 0;
					foreach(ListSubItem o in arrSubItems)
					{
						arrListSubItem[i++] = o;
					}
					// The argument types and order must match the public six-argument constructor.
					// Values equal to the list's own are passed as null or Transparent, so the
					// generated code keeps inheriting from the list.
					return new InstanceDescriptor(
                        typeof(ListItem).GetConstructor(new Type[]{typeof(Font), typeof(Color), typeof(Color), typeof(ListSubItem[]), typeof(bool), typeof(bool)}),
						new object[]{ 
							(oListItem.ShouldSerializeFont()) ? oListItem.Font : null,
							(oListItem.ShouldSerializeBackColor()) ? oListItem.BackColor : Color.Transparent,
							(oListItem.ShouldSerializeForeColor()) ? oListItem.ForeColor : Color.Transparent,
							arrListSubItem,
							oListItem.Visible,
							oListItem.AllowSelect
						}, true); 
				}  
				
				return base.ConvertTo(context, culture, value, destinationType); 
			} 
		} //class ListItemConverter

		#region Properties

		/// <summary>
		/// These are bit flags combined in one field; Init starts with Visible and AllowSelect set.
		/// </summary>
		[Flags]
		private enum PropertyStateFlags
		{
			Visible = 1,
			AllowSelect = 2,
			Expanded = 4,
			PretendHasChildren = 8,
			CheckDisabled = 16,
		};
		
		/// <summary>
		/// Gets the state of this <see cref="BelneLor.Common.ListItem"/>.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ListItemStateFlags State
		{
			get 
			{
				return _eCacheState;
			} 

			set
			{
				if (_eCacheState != value)
				{
					ListItemStateFlags eOldCacheState = _eCacheState;
					_eCacheState = value;
					if ((eOldCacheState & ListItemStateFlags.HostCached) == (_eCacheState & ListItemStateFlags.HostCached))
					{
						this.UpdateCache(false);
					}
				}
			}
		} //State

		/// <summary>
		/// Gets the associated <see cref="BelneLor.List"/>.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
		} //List

		/// <summary>
		/// Gets or sets the data source object.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object DataSource
		{
			get
			{
				return _oDataSource;
			}
			set
			{
				_oDataSource = value;				
			}
		} //DataSource

		/// <summary>
		/// Gets or sets the selected <see cref="BelneLor.ListSubItem"/>.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ListSubItem SelectedSubItem
		{
			get
			{
				return _oSelectedSubItem;
			}
			set
			{
				ListSubItem oOldSelectedSubItem = _oSelectedSubItem;
				// The objects are compared as object, so any overloaded equality on ListSubItem is
				// bypassed.
				if ((object)_oSelectedSubItem != (object)value)
				{
					_oSelectedSubItem = value;
					if (oOldSelectedSubItem != null)
					{
						oOldSelectedSubItem.Selected = false;
					}
				}
				if (_oSelectedSubItem != null)
				{
					if (!this.Selected)
					{
						this.Selected = true;
					}
				}
				else
				{
					// With full-row selection, clearing the sub-item selection leaves the row
					// selected. This needs the item to belong to a list.
					if (!this.List.FullRowSelect && value == null)
					{
						this.Selected = false;
					}
				}
			}
		} //SelectedSubItem

		/// <summary>
		/// Gets the zero-based index of the item within the <see cref="BelneLor.List"/> control.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Index
		{
			get
			{
                // An item with no list always reports index 0.
                if (_oList == null)
                {
                    _iIndex = 0;
                }
                else if (_iIndex == ListItem.NO_INDEX || _oList.ShowAsTreeView)
				{
					// The cached index is reused only in flat mode. In tree view it is looked up
					// again on every read.
					_iIndex = _oList.Items.IndexOf(this);
				}
				return _iIndex;
			}
		} //Index

		/// <summary>
		/// Sets the zero-based index of the item within the <see cref="BelneLor.List"/> control.
		/// </summary>
		internal void SetIndex(int index)
		{
			_iIndex = index;
		} //SetIndex

		/// <summary>
		/// Resets the zero-based index of the item within the <see cref="BelneLor.List"/> control.
		/// </summary>
		internal void ResetIndex()
		{
			_iIndex = ListItem.NO_INDEX;
		} //ResetIndex

		/// <summary>
		/// Gets the <see cref="System.Windows.Forms.ImageList"/> that contains the image for the item.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ImageList ImageList
		{
			get 
			{
				return _oList == null ? null : _oList.ImageList;
			}
		} //ImageList

		/// <summary>
		/// Gets or sets the text displayed in the <see cref="BelneLor.ListSubItem"/>.
		/// </summary>
		[Category("Appearance"), DefaultValue(""), Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string Text
		{
			get
			{
				// Getters return defaults when there are no sub-items, but setters create the
				// first sub-item through FirstSubItem.
				return this.HasSubItems ? this.FirstSubItem.Text : String.Empty;
			}
			set
			{
				this.FirstSubItem.Text = value;
			}
		} //Text

		/// <summary>
		/// Gets or sets the tooltip text displayed in the Com Control.
		/// </summary>
		[Category("Appearance"), DefaultValue(""), Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string ToolTip
		{
			get
			{
				return this.HasSubItems ? this.FirstSubItem.ToolTip : String.Empty;
			}
			set
			{
				this.FirstSubItem.ToolTip = value;
			}
		} //ToolTip


        /// <summary>
		/// Gets or sets the object assocated with this item.
        /// </summary>
        [Category("Appearance"), DefaultValue(""), Localizable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public object Value
        {
            get
            {
                // With no sub-items this returns an empty string, not null.
                return this.HasSubItems ? this.FirstSubItem.Value : String.Empty;
            }
            set
            {
                this.FirstSubItem.Value = value;
            }
        } //Value

		/// <summary>
		/// Gets or sets the font for the item.
		/// </summary>
		[ Category("Appearance")]
		public Font Font
		{
			get
			{
				if (_oFont != null)
				{
					return _oFont;
				}
				if (_oList != null)
				{
					return _oList.Font;
				}
				return null;
			}
			set
			{
				_oFont = value;
				this.UpdateCacheCheck();
			}
		} //Font

		/// <summary>
		/// Determines if the Font property should be serialized.
		/// </summary>
		public bool ShouldSerializeFont()
		{
			// The font is serialized only when it is set and differs from the list's font.
			if (_oList != null && _oFont != null)
			{
				return !_oList.Font.Equals(_oFont);
			}
			return _oFont != null;
		} //ShouldSerializeFont


		/// <summary>
		/// Gets the sub-items of this item.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Appearance")]
		public ListSubItemCollection SubItems
		{
			get
			{
				if (_oSubItems == null)
				{
					_oSubItems = new ListSubItemCollection();
					_oSubItems.ListChanged += _oSubItemsChangedDelegate;
				}
				return _oSubItems;
			}
		} //SubItems

		/// <summary>
		/// Gets the ListItemChildren for this item.
		/// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ListItemChildren ChildItems
		{
			get 
			{
				// The collection is created on first use; HasChildren and Visible check the field
				// itself so that they do not create it.
				if (_oChildItems == null)
				{
					_oChildItems = new ListItemChildren(this);
				} //if
				return _oChildItems;
			} //get
		} //ChildItems

		/// <summary>
		/// Determines whether or not the item has child items.
		/// </summary>
		/// <returns>True if this item has child items; otherwise, false.</returns>
		public bool HasChildren
		{
			get
			{
				// PretendHasChildren makes the item show as expandable before any child is loaded.
				if (this.GetState(PropertyStateFlags.PretendHasChildren))
				{
					return true;
				}
				if (_oChildItems != null)
				{
					try
					{
						// The indexer throws on an empty collection; the catch lets the check fall
						// through to the data source.
						return _oChildItems[0] != null;
					}
					catch(Exception) {}
				}
				try
				{
					object childValue = null;
					// A null list throws here; the catch below turns that into false.
					PropertyInfo childProperty = this.List.ChildProperty;
					if (childProperty != null)
					{
						childValue = childProperty.GetValue(this.DataSource, null);
					}
					if (childValue != null && childValue is IList)
					{
						IList arrChildren = (IList) childValue;
						// Reading element 0 throws on an empty list, so an empty child list counts
						// as no children. Any exception here, including a missing list or a
						// reflection failure, gives false.
						object oNewDataSource = arrChildren[0];
						return true;
					}
				}
				catch (Exception) {}
				return false;
			}
			set
			{
				this.SetState(PropertyStateFlags.PretendHasChildren, value);
			}
		} //HasChildren

		/// <summary>
		/// Gets the parent item.
		/// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ListItem Parent
		{
			get
			{
				return _oParent;
			}
		} //Parent

		/// <summary>
		/// Gets or sets the parent item.
		/// </summary>
		internal ListItem ParentProtected
		{
			get
			{
				return _oParent;
			}
			set
			{
				_oParent = value;
			}
		} //ParentProtected

		/// <summary>
		/// Gets the depth of this item.
		/// </summary>
		public int IndentationLevel
		{
			get
			{
				// The depth counts ancestors: a top-level item is 0 and its child is 1.
				int iCounter = 0;
				ListItem oItem = this;
				while(oItem.Parent != null)
				{
					iCounter++;
					oItem = oItem.Parent;
				}
				return iCounter;
			}
		} //IndentationLevel

		/// <summary>
		/// Gets or sets a value indicating whether the item's child items are currently visible to the user.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Appearance")]
		public bool Expanded
		{
			get
			{
				return this.GetState(PropertyStateFlags.Expanded);
			}
			set
			{
				if (value != this.Expanded)
				{
					// The flag is set before the children are created, so the visibility loop
					// below already sees the new state.
					this.SetState(PropertyStateFlags.Expanded, value);

                    // The selection is copied before it is cleared and restored after the children
                    // are added and shown. Iterating the clone is needed because deselecting
                    // removes items from SelectedItems while the loop runs.
                    ListSelectedItemCollection arrSelectedItems = (ListSelectedItemCollection) this.List.SelectedItems.Clone();
					foreach(ListItem oListItem in arrSelectedItems)
					{
						oListItem.Selected = false;
					}

					// Children are loaded from the data source only once, when none exist yet.
					// This test does not look at the new value, so collapsing an item that has no
					// children yet also loads them.
					if (
						this.HasChildren && 
						this.ChildItems.Count == 0)
					{
						object childValue = this.List.ChildProperty.GetValue(this.DataSource, null);
						if (childValue != null && childValue is IList)
						{
							IList arrChildren = (IList) childValue;
							foreach(object oItem in arrChildren)
							{
								// New children get this item's list and one sub-item per column of
								// that list.
								ListItem newListItem = new ListItem(this.List, ListItem.NO_INDEX, oItem);
								this.ChildItems.Add(newListItem);
                                this.List.OnItemAddInternal(newListItem);
							} //foreach
						} //if
					}

					foreach(ListItem o in this.ChildItems)
					{
						// A child is shown only while this item is both expanded and visible.
						o.Visible = value && this.Visible;
					}

					foreach(ListItem o in arrSelectedItems)
					{
						o.Selected = true;
					}

                    // Runs after the children are added and their visibility is set.
                    this.List.RecalcLayout();
				}
			}
		} //Expanded

		/// <summary>
		/// Expands all child items.
		/// </summary>
		public void ExpandAll()
		{
			// The item expands itself first, which loads its children, so the loop sees them.
			this.Expanded = true;
			foreach(ListItem o in this.ChildItems)
			{
				o.ExpandAll();
			}
		} //ExpandAll

		/// <summary>
		/// Collapses all child items.
		/// </summary>
		public void CollapseAll()
		{
			this.Expanded = false;
			foreach(ListItem o in this.ChildItems)
			{
				o.CollapseAll();
			}
		} //CollapseAll

		/// <summary>
		/// Gets or sets a value indicating whether the item is selected.
		/// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		public bool Selected
		{
			get
			{
				return _oList == null ? false : _oList.SelectedItems.Contains(this);
			}
			set
			{
				if (value)
				{
					if (!this.Selected)
					{
						// Needs the item to belong to a list; the same holds for the setters of
						// Checked and Focused, and for EnsureVisible and Refresh.
						_oList.SelectItem(this);

						// When only the first sub-item can be shown, or no sub-item is selected
						// yet, the first sub-item becomes the selected cell.
						if (this.List.LayoutHandler.CanOnlyShowFirstSubItem || _oSelectedSubItem == null)
						{
							if (this.SubItems.Count > 0)
							{
								this.SubItems[0].Selected = true;
							}
						}
						// Passing true marks a bound item for caching without re-evaluating the
						// rule.
						this.UpdateCache(true);
					} //if
				}
				else
				{
					if (this.Selected)
					{
						// Only items that are currently selected are removed, so deselecting twice
						// changes nothing.
						_oList.SelectedItems.Remove(this);
						foreach(ListSubItem o in _oSubItems)
						{
							o.Selected = false;
						}
						this.UpdateCacheCheck();
					} //if
				} //if
			} //set
		} //Selected

		/// <summary>
		/// Gets or sets a value indicating whether displayed item is checked.
		/// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
		public bool Checked
		{
			get
			{
				if (_oList == null)
				{
					return false;
				}
				PropertyInfo oCheckedDisplayProperty = _oList.CheckedDisplayProperty;
				if (oCheckedDisplayProperty != null)
				{
					// When the list names a checked-display property, the check state lives in the
					// data source. A missing data source or a null value reads as unchecked.
					object oValue = _oDataSource == null ? null : oCheckedDisplayProperty.GetValue(_oDataSource, null);
					return oValue == null ? false : Convert.ToBoolean(oValue);
				}
				return _oList.CheckedItems.Contains(this);
			}
			set 
			{
				PropertyInfo oCheckedDisplayProperty = _oList.CheckedDisplayProperty;
				if (oCheckedDisplayProperty != null)
				{
					if (_oDataSource != null && this.Checked != value)
					{
						Exception oInnerException = null;
						// The old value is read so that listeners are told only about a real
						// change. A setter that rejects the value or throws leaves the data
						// unchanged, and then no event fires.
						bool bOldValue = Convert.ToBoolean(oCheckedDisplayProperty.GetValue(_oDataSource, null));
						try 
						{
							oCheckedDisplayProperty.SetValue(_oDataSource, value, null); 
						}
						catch(Exception oException) 
						{
							// PropertyInfo.SetValue wraps exceptions from the property in a
							// TargetInvocationException, so the inner exception is the property's
							// own error.
							oInnerException = oException.InnerException;
						}
						finally
						{
							bool bNewValue = Convert.ToBoolean(oCheckedDisplayProperty.GetValue(_oDataSource, null));
							if (bOldValue != bNewValue)
							{
								int iIndex = this.Index;
								_oList.CheckedItemsListChangedInternal(null, new ListChangedEventArgs(value ? ListChangedType.ItemAdded : ListChangedType.ItemDeleted, iIndex, iIndex));
							}
                            // This call always runs, with null when the set succeeded. It needs at
                            // least one sub-item.
                            this.List.OnSetValueExceptionInternal(this.SubItems[0], oInnerException);
						}
					}
				}
				else
				{
					if (value)
					{
						if (!this.Checked)
						{
							// Without a checked-display property, the check state is membership in
							// the list's CheckedItems.
							_oList.CheckedItems.Add(this);
							this.UpdateCache(true);
						} //if
					}
					else
					{
						if (this.Checked)
						{
							// Unchecking re-evaluates caching rather than forcing it, because the
							// item may still need caching for other reasons.
							_oList.CheckedItems.Remove(this);
							this.UpdateCacheCheck();
						} //if
					} //if
				} //if
			} //set
		} //Checked

		/// <summary>
		/// Gets or sets a value indicating whether displayed item has focus.
		/// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
		public bool Focused
		{
			get
			{
				// Focus is matched by index, not by reference.
				return _oList == null ? false : (_oList.FocusedItem != null && _oList.FocusedItem.Index == this.Index);
			}
			set 
			{
				if (value)
				{
					if (!this.Focused)
					{
						_oList.FocusedItem = this;
					} //if
				}
				else
				{
					if (this.Focused)
					{
						_oList.FocusedItem = null;
					} //if
				} //if
			} //set
		} //Focused

		/// <summary>
		/// Gets or sets the height for the item.
		/// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(ListItem.NO_HEIGHT)]
		public int Height
		{
			get
			{
				return _iHeight;
			}
			set 
			{
				if (_iHeight != value)
				{
					if (value == _iPreferredHeight)
					{
						_iHeight = ListItem.NO_HEIGHT;
					}
					else
					{
						_iHeight = value;
					}
					// Notifies the cache logic and listeners whenever the stored height changes.
					this.UpdateCacheCheck();
					this.OnPropertyChanged(ListItem.PROPERTY_HEIGHT);
				}
			} //set
		} //Height

		/// <summary>
		/// Gets the preferred height of the item.
		/// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int PreferredHeight
		{
			get
			{
				// The value is computed once and kept until it is reset to NO_HEIGHT. Without a
				// list it stays NO_HEIGHT.
				if (_iPreferredHeight == ListItem.NO_HEIGHT && _oList != null)
				{
					bool bUseDefaultItemHeight = true;
					// A font of the item's own that differs from the list's font rules out the
					// list's default row height.
					if (bUseDefaultItemHeight && this.ShouldSerializeFont())
					{
						bUseDefaultItemHeight = false;
					}
					if (bUseDefaultItemHeight)
					{
						foreach(ListSubItem o in this.SubItems)
						{
							if (!o.UseDefaultItemHeight)
							{
								bUseDefaultItemHeight = false;
								break;
							}
						}
					}
					
					// For example, with a 15-pixel font and 16-pixel images, the result is 16 + 4
					// = 20.
					if (bUseDefaultItemHeight)
					{
						_iPreferredHeight = _oList.DefaultItemHeight;
					}
					else
					{
						// Get a temporary graphics context and determine the default height based on the font
						using(Graphics oGraphics = _oList.CreateGraphics())
						{
							_iPreferredHeight = List.GetFontHeight(oGraphics, this.Font);

							// Determine if the image list has valid images and determine the height of the image
							if (this.ImageList != null)
							{
								if (this.ImageList.ImageSize.Height > _iPreferredHeight)
								{
									// The row must be at least as tall as the list's images.
									_iPreferredHeight = this.ImageList.ImageSize.Height;
								} //if
							} //if
							// Now check for a font that might have a taller height than the default font or a string with an embedded CR
							foreach(ListSubItem oSubItem in this.SubItems)
							{
								// Only sub-items that opt out of the default height are measured.
								// Their text is measured only when it contains CR, so only
								// multi-line text raises the height.
								if (!oSubItem.UseDefaultItemHeight)
								{
									if (!oSubItem.Font.Equals(this.Font))
									{
										int iItemHeight = (int) oSubItem.Font.GetHeight(oGraphics);
										if (iItemHeight > _iPreferredHeight)
										{
											_iPreferredHeight = iItemHeight;
										} //if
									}
									string sText = oSubItem.Text;
									if (sText.IndexOf(CR) != -1)
									{
										// make the height bigger based on the text
										SizeF oSize = oGraphics.MeasureString(sText, oSubItem.Font);
										if ((int) oSize.Height > _iPreferredHeight)
										{
											_iPreferredHeight = (int) oSize.Height;
										} //if
									} //if
								}
							} //foreach
						}

						// Add 2 pixels around for padding
						_iPreferredHeight += 4;
					}
				}
				return _iPreferredHeight;
			}
		} //PreferredHeight

		/// <summary>
		/// Gets or sets the background color of the item.
		/// </summary>
		[Category("Appearance")]
		public Color BackColor
		{
			get
			{
				// Transparent means no colour of its own. Assigning Transparent therefore falls
				// back to the list's colour, or the system window colour when there is no list.
				if (_oBackColor != Color.Transparent)
				{
					return _oBackColor;
				}
				if (_oList != null)
				{
					return _oList.BackColor;
				}
				// This fallback applies only when there is neither a colour of its own nor a list.
				return SystemColors.Window;
			}
			set
			{
				_oBackColor = value;
				this.UpdateCacheCheck();
				// The cache is updated before listeners are notified, the same order used by the
				// other setters.
				this.OnPropertyChanged(ListItem.PROPERTY_BACKCOLOR);
			}
		} //BackColor

		/// <summary>
		/// Determines if the BackColor property should be serialized.
		/// </summary>
		public bool ShouldSerializeBackColor()
		{
			// The colour is serialized only when it is set and differs from the list's colour.
			if(_oList != null && _oBackColor != Color.Transparent)
			{
				return _oList.BackColor != _oBackColor;
			}
			return _oBackColor != Color.Transparent;
		} //ShouldSerializeBackColor

		
		/// <summary>Gets or sets the foreground color for the <see cref="BelneLor.ListItem"/>.</summary>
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
				// Like BackColor, Transparent here means no colour of its own.
				return SystemColors.WindowText;
			}
			set
			{
				_oForeColor = value;
				this.UpdateCacheCheck();
				this.OnPropertyChanged(ListItem.PROPERTY_FORECOLOR);
			}
		} //ForeColor

		/// <summary>
		/// Determines if the ForeColor property should be serialized.
		/// </summary>
		public bool ShouldSerializeForeColor()
		{
			if(_oList != null && _oForeColor != Color.Transparent)
			{
				// Serialized only when it differs from the list's foreground colour.
				return _oList.ForeColor != _oForeColor;
			}
			return _oForeColor != Color.Transparent;
		} //ShouldSerializeForeColor

		/// <summary>
		/// Gets or sets an user-assigned object that holds information
		/// about the <see cref="BelneLor.List"/>item.
		/// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(null)]
		public object Tag
		{
			get
			{
				return _oTag;
			}
			set
			{
				_oTag = value;
				this.UpdateCacheCheck();
			}
		} //Tag

		
		/// <summary>
		/// Gets or sets the index of the image that is displayed when the <see cref="BelneLor.ListItem"/> is in its default state.
		/// </summary>
		[Category("Image"), TypeConverter(typeof(ImageIndexConverter)), DefaultValue(ListItem.NO_IMAGE), Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design", typeof(UITypeEditor))]
		public int ImageIndex
		{
			get
			{
				return this.HasSubItems ? this.FirstSubItem.ImageIndex : ListItem.NO_IMAGE;
			}
			set
			{
				this.FirstSubItem.ImageIndex = value;
			}
		} //ImageIndex

		/// <summary>
		/// Gets or sets the index of the image that is displayed when the <see cref="BelneLor.ListItem"/> is in its default state.
		/// </summary>
		[Category("Image"), TypeConverter(typeof(ImageIndexConverter)), DefaultValue(ListItem.NO_IMAGE), Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design", typeof(UITypeEditor))]
		public int SelectedImageIndex
		{
			get
			{
				return this.HasSubItems ? this.FirstSubItem.SelectedImageIndex : ListItem.NO_IMAGE;
			}
			set
			{
				this.FirstSubItem.SelectedImageIndex = value;
			}
		} //SelectedImageIndex

		
		/// <summary>
		/// Gets or sets the index of the image that is displayed when the <see cref="BelneLor.ListItem"/> is in its large state.
		/// </summary>
		[Category("Image"), TypeConverter(typeof(ImageIndexConverter)), DefaultValue(ListItem.NO_IMAGE), Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design", typeof(UITypeEditor))]
		public int LargeImageIndex
		{
			get
			{
				return this.HasSubItems ? this.FirstSubItem.LargeImageIndex : ListItem.NO_IMAGE;
			}
			set
			{
				this.FirstSubItem.LargeImageIndex = value;
			}
		} //LargeImageIndex

		/// <summary>
		/// Gets or sets the index of the image that is displayed when the <see cref="BelneLor.ListItem"/> is in its large state.
		/// </summary>
		[Category("Image"), TypeConverter(typeof(ImageIndexConverter)), DefaultValue(ListItem.NO_IMAGE), Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design", typeof(UITypeEditor))]
		public int SelectedLargeImageIndex
		{
			get
			{
				return this.HasSubItems ? this.FirstSubItem.SelectedLargeImageIndex : ListItem.NO_IMAGE;
			}
			set
			{
				this.FirstSubItem.SelectedLargeImageIndex = value;
			}
		} //SelectedLargeImageIndex

		/// <summary>
		/// Gets or sets the position of the imagem within the item.
		/// </summary>
		[Category("Appearance")]
		public ImageAlignment ImageAlignment
		{
			get
			{
				return this.HasSubItems ? this.FirstSubItem.ImageAlignment : Controls.ImageAlignment.Left;
			}
			set
			{
				this.FirstSubItem.ImageAlignment = value;
			}
		} //ImageAlignment

		/// <summary>
		/// Gets or sets the alignment of the item's text.
		/// </summary>
		[Category("Appearance")]
		public ContentAlignment Alignment
		{
			get
			{
				return this.HasSubItems ? this.FirstSubItem.Alignment : ContentAlignment.MiddleLeft;
			}
			set
			{
				this.FirstSubItem.Alignment = value;
			}
		} //Alignment


		/// <summary>
		/// Gets or sets a value indicating whether 
		/// the item is shown.
		/// </summary>
		[DefaultValue(true), Category("Appearance")]
		public bool Visible
		{
			get 
			{
				return this.GetState(PropertyStateFlags.Visible);
			}
			set 
			{
				if (this.Visible != value)
				{
					this.SetState(PropertyStateFlags.Visible, value);
					this.UpdateCacheCheck();
					if (_oChildItems != null)
					{
						foreach(ListItem oItem in this.ChildItems)
						{
							// Each child goes through its own setter, so the change cascades down
							// the whole subtree.
							oItem.Visible = value && this.Expanded;
						}
					}
					this.OnPropertyChanged(ListItem.PROPERTY_VISIBLE);
				} //if
			} //set
		} //Visible

		/// <summary>
		/// Gets or sets a value indicating whether 
		/// the item can be selected.
		/// </summary>
		[DefaultValue(true), Category("Behaviour")]
		public bool AllowSelect
		{
			get 
			{
				return this.GetState(PropertyStateFlags.AllowSelect);
			}
			set 
			{
				if (this.AllowSelect != value)
				{
					this.SetState(PropertyStateFlags.AllowSelect, value);
					this.UpdateCacheCheck();
					this.OnPropertyChanged(ListItem.PROPERTY_ALLOWSELECT);
				} //if
			} //set
		} //AllowSelect

		/// <summary>
		/// Gets or sets a value indicating whether 
		/// the item can be checked.
		/// </summary>
		[DefaultValue(true), Category("Behaviour")]
		public bool AllowCheck
		{
			get 
			{
				return !this.GetState(PropertyStateFlags.CheckDisabled);
			}
			set 
			{
				if (this.AllowCheck != value)
				{
					// Stored inverted, so that an empty flag set means the item can be checked and
					// Init need not set the flag.
					this.SetState(PropertyStateFlags.CheckDisabled, !value);
					this.UpdateCacheCheck();
					this.OnPropertyChanged(ListItem.PROPERTY_ALLOWCHECK);
				} //if
			} //set
		} //AllowCheck

		#endregion Properties

		//---------------------------------------------------------------

		/// <summary>
		/// Fires the PropertyChanged event.
		/// </summary>
		protected virtual void OnPropertyChanged(string name)
		{
			if (PropertyChanged != null)
			{
				// Raised only when at least one handler is attached.
				PropertyChangedEventArgsEx.Invoke(PropertyChanged, this, name);
			}
		}

		/// <summary>
		/// Fires when a property is changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Reacts to sub-item changes.
		/// </summary>
		protected void SubItems_Changed(object sender, ListChangedEventArgs e)
		{
			try
			{
				switch (e.ListChangedType)
				{
					case ListChangedType.ItemAdded:
						// Every added sub-item gets a back-reference to its owner; Reset
						// re-assigns it for all of them.
						_oSubItems[e.NewIndex].ListItem = this;
						// For control ready, update or recalc.
						if ((_eCacheState & ListItemStateFlags.Constructing) == 0)
						{
							this.List.Invalidate(this.List.GetItemRect(this.Index));
						}
						break;
					case ListChangedType.ItemChanged:
						this.UpdateCacheCheck();
						// For control ready, update or recalc.
						if ((_eCacheState & ListItemStateFlags.Constructing) == 0)
						{
							this.List.Invalidate(this.List.GetSubItemRect(this.Index, e.NewIndex));
						}
						break;
					case ListChangedType.ItemDeleted:
						// For control ready, update or recalc.
						if ((_eCacheState & ListItemStateFlags.Constructing) == 0)
						{
							this.List.Invalidate(this.List.GetItemRect(this.Index));
						}
						break;
					case ListChangedType.ItemMoved:
						// For control ready, update or recalc.
						if ((_eCacheState & ListItemStateFlags.Constructing) == 0)
						{
							this.List.Invalidate(this.List.GetItemRect(this.Index));
						}
						break;
					case ListChangedType.Reset:
						foreach(ListSubItem o in this.SubItems)
						{
							o.ListItem = this;
						}
						// For control ready, update or recalc.
						if ((_eCacheState & ListItemStateFlags.Constructing) == 0)
						{
							this.List.Invalidate(this.List.GetItemRect(this.Index));
						}
						break;
				}
			}
			catch(ArgumentOutOfRangeException) {} //Thrown during ItemRemoved sometimes
			foreach(ListSubItem o in this.SubItems)
			{
				// A single sub-item that does not use the default height is enough to drop the
				// cached preferred height. When all of them use it, the cached value is kept.
				if (!o.UseDefaultItemHeight)
				{
					_iPreferredHeight = ListItem.NO_HEIGHT;
					break;
				}
			}

			this.OnPropertyChanged(ListItem.PROPERTY_SUBITEM);
		}//SubItems_Changed

		/// <summary>
		/// Converts the name of the control to a string.
		/// </summary>
		/// <returns>A string.</returns>
		public override string ToString()
		{
			// Empty text gives "Item: {}".
			return "Item: {" + this.Text + "}";
		} //ToString

		//---------------------------------------------------------------

		/// <summary>
		/// Gets a value indicating whether this item has sub-items assigned.
		/// </summary>
		protected bool HasSubItems
		{
			get
			{
				// Used by getters so that reading a property never creates a sub-item.
				return _oSubItems != null && _oSubItems.Count > 0;
			}
		} //HasSubItems

		/// <summary>
		/// Gets the first sub-item or creates a new sub-item.
		/// </summary>
		protected ListSubItem FirstSubItem
		{
			get
			{
				if (_oSubItems == null || _oSubItems.Count == 0)
				{
					// Creates an empty first sub-item, so setters on an item without sub-items
					// still work.
					this.SubItems.Add(new ListSubItem());
				}
				return this.SubItems[0];
			}
		} //FirstSubItem

		/// <summary>
		/// Ensures that the item is visible.
		/// </summary>
		public void EnsureVisible()
		{
			_oList.EnsureVisible(this);
		} //EnsureVisible

		//---------------------------------------------------------------
		
		internal void UpdateCacheCheck()
		{
			this.UpdateCache(false);
		} //UpdateCacheCheck

		/// <summary>
		/// Does nothing for items with no data source. It sets PropertyCached from the caching rule
		/// and raises the Cache property change when that rule disagrees with the Cached bit.
		/// Nothing here changes Cached, so the event repeats on every call until something else
		/// updates that bit.
		/// </summary>
		internal void UpdateCache(bool alwaysCache)
		{
			if (_oDataSource != null)
			{
				// When alwaysCache is true, the caching rule is not consulted at all.
				bool bShouldCache = alwaysCache || this.ShouldCache();
				bool bInCache = (_eCacheState & ListItemStateFlags.Cached) != 0;
				bool bCacheStatusChanged = false;
				if (bShouldCache)
				{
					_eCacheState |= ListItemStateFlags.PropertyCached;
				}
				else
				{
					// PropertyCached mirrors the rule's result on every call, even when no event
					// is raised.
					_eCacheState &= ~ListItemStateFlags.PropertyCached;
				}

				if (bShouldCache)
				{
					if (!bInCache)
					{
						bCacheStatusChanged = true;
					}
				}
				else
				{
					if (bInCache)
					{
						bCacheStatusChanged = true;
					}
				}

				if (bCacheStatusChanged)
				{
					this.OnPropertyChanged(ListItem.PROPERTY_CACHE);
				}
			}
		} //UpdateCache

		/// <summary>
		/// HostCached forces caching. Otherwise the item is cached while it is selected, checked,
		/// has a height different from its preferred height, or has any sub-item that asks for
		/// caching.
		/// </summary>
		internal bool ShouldCache()
		{
			if ((_eCacheState & ListItemStateFlags.HostCached) == 0)
			{
				if (this.Selected || 
					this.Checked || 
					this.Height != this.PreferredHeight)
				{
					return true;
				}
				foreach(ListSubItem oSubItem in this.SubItems)
				{
					if (oSubItem.ShouldCache())
					{
						return true;
					}
				}
			}
			else
			{
				return true;
			}
			return false;
		} //ShouldCache

		//---------------------------------------------------------------

        /// <summary>
		/// The Refresh function re-renders the list item if data binding 
		/// is happening, for example, the item may need to be updated but the 
		/// notification doesn't have an object associated with it.
		/// 
		/// E.g. A stock price may have changed and you need to refresh the 
		/// related row
        /// </summary>
        public void Refresh()
        {
			// Sub-items are refreshed before the list is told, so the list sees their updated
			// values.
			foreach(ListSubItem oListSubItem in this.SubItems)
			{
				oListSubItem.Refresh();
			}
			_oList.OnItemRefreshInternal(this);
        } //Refresh

		//---------------------------------------------------------------

		private void SetState(PropertyStateFlags state, bool set)
		{
			if (set)
			{
				_ePropertyState |= state;
			}
			else
			{
				_ePropertyState &= ~state;
			}	
		} //SetState

		private bool GetState(PropertyStateFlags state)
		{
			// True when any bit of the given mask is set.
			return (_ePropertyState & state) != 0;
		} //GetState

		//---------------------------------------------------------------
		
		/// <summary>
		/// Determines if two <see cref="BelneLor.Common.ListItem"/> objects are equal.
		/// </summary>
		/// <param name="o">An <see cref="System.Object"/> to compare.</param>
		/// <returns>A value indicating whether the two <see cref="BelneLor.Common.ListItem"/>
		/// objects are the same.</returns>
		public override bool Equals(object o)
		{
			// A bound item equals another item that wraps an equal data source under equal
			// parents. It also equals the data source object itself. Unbound items use reference
			// equality.
			if (_oDataSource != null)
			{
				ListItem oItem = o as ListItem;
				if (oItem != null)
				{
					if (this.Parent == null && oItem.Parent != null)
					{
						return false;
					}
					if (this.Parent != null && oItem.Parent == null)
					{
						return false;
					}
					if (this.Parent != null && oItem.Parent != null && !this.Parent.Equals(oItem.Parent))
					{
						return false;
					}

					return _oDataSource.Equals(oItem.DataSource);
				}
				return _oDataSource.Equals(o);
			}
			return base.Equals (o);
		} //Equals

		/// <summary>
		/// Gets a hash code for the <see cref="BelneLor.Common.ListItem"/>.
		/// </summary>
		/// <returns>The hash code.</returns>
		public override int GetHashCode()
		{
			// This mixes in the parent's hash, matching Equals. The hash changes if the data
			// source or parent changes.
			if (_oDataSource != null)
			{
				if (this.Parent != null)
				{
					return _oDataSource.GetHashCode() ^ this.Parent.GetHashCode();
				}
				return _oDataSource.GetHashCode();
			}
			return base.GetHashCode ();
		} //GetHashCode
	} //class ListItem
} //namespace BelneLor.Common.Controls
