/*
 * Holds one cell of a list row: its text, value, colors, font, image indexes, alignment, tooltip
 * and a set of bit flags. When the owning ListItem has a DataSource, Value and Text are read
 * lazily from the bound property of the column at this sub-item's position, and writing Value
 * pushes the value back into the data source, converting its type first when needed and reporting
 * failures to the list. Unset appearance values (Transparent colors, a null font, an alignment of
 * -1) fall back to the owning item or column. Changes raise PropertyChanged. ISerializable, Clone
 * and the nested designer converter all rebuild sub-items from the same field set, and the last
 * two go through the sixteen-argument constructor.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using System.Text;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using BelneLor.Common.Exceptions;
using BelneLor.Common.Collections;
using BelneLor.Common.Events;
using BelneLor.Common.Helper;

namespace BelneLor.Common.Controls
{
    /// <summary>
    /// Summary description for ListSubItem.
    /// </summary>
    [Serializable]
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    [TypeConverter(typeof(ListSubItem.ListSubItemConverter))]
    [DefaultProperty("Text")]
    public class ListSubItem : IBindingObject, ICloneable, ISerializable
    {
        /// <summary>
        /// These names are both the serialization keys and the names passed to PropertyChanged.
        /// Renaming one changes the stored key, and SerializationInfo.GetValue throws when a key it
        /// asks for is absent.
        /// </summary>
        private const string PROPERTY_TEXT = "Text";
        private const string PROPERTY_FONT = "Font";
        private const string PROPERTY_BACKCOLOR = "BackColor";
        private const string PROPERTY_FORECOLOR = "ForeColor";
        private const string PROPERTY_TEMPSELECTEDBACKCOLOR = "TempSelectedBackColor";
        private const string PROPERTY_TAG = "Tag";
        private const string PROPERTY_IMAGEINDEX = "ImageIndex";
        private const string PROPERTY_SELECTEDIMAGEINDEX = "SelectedImageIndex";
        private const string PROPERTY_LARGEIMAGEINDEX = "LargeImageIndex";
        private const string PROPERTY_SELECTEDLARGEIMAGEINDEX = "SelectedLargeImageIndex";
        private const string PROPERTY_VALUE = "Value";
        private const string PROPERTY_SPAN = "Span";
        private const string PROPERTY_BACKGROUNDIMAGE = "BackgroundImage";
        private const string PROPERTY_ALIGNMENT = "Alignment";
        private const string PROPERTY_IMAGEALIGNMENT = "ImageAlignment";
        private const string PROPERTY_VISIBLE = "Visible";
        private const string PROPERTY_ALLOWSELECT = "AllowSelect";
        private const string PROPERTY_TOOLTIP = "ToolTip";

        /// <summary>
        /// Used only as a change-notification name; the valid flag is not written by GetObjectData.
        /// </summary>
        private const string PROPERTY_ISVALID = "IsValid";

        /// <summary>
        /// UpdateUseDefaultItemHeight clears the default-height flag for any text that contains
        /// this character.
        /// </summary>
        private const char CR = '\x000A';
        /// <summary>
        /// Marks an unset image index, and is also reused as the "no own alignment" marker for
        /// _eAlignment.
        /// </summary>
        private const int NO_IMAGE = -1;
        /// <summary>
        /// Cached display text. Null means Text rebuilds it from the value on the next read.
        /// </summary>
        private string _strText;
        /// <summary>
        /// While the owner is bound, null means ValueRaw fetches the value from the data source on
        /// the next read.
        /// </summary>
        private object _oValue;

        /// <summary>
        /// Owning row. Null while detached; binding, Index and every fallback through the item
        /// depend on it.
        /// </summary>
        private ListItem _oItem;
        private Font _oFont;
        /// <summary>
        /// Color.Transparent in these two fields means "not set", so the getters inherit from the
        /// item or the system colors.
        /// </summary>
        private Color _oBackColor;
        private Color _oForeColor;
        /// <summary>
        /// Not serialized or cloned; setting Selected to false resets it to Transparent.
        /// </summary>
        private Color _oTempSelectedBackColor;
        private object _oTag;
        private int _iImageIndex;
        private int _iLargeImageIndex;
        private int _iSelectedLargeImageIndex;
        private int _iSelectedImageIndex;
        private int _iSpan;
        private Image _oBackgroundImage;
        /// <summary>
        /// Stored as an int so that -1 can mean "use the column's ContentAlignment".
        /// </summary>
        private int _eAlignment;
        private ImageAlignment _eImageAlignment;

        /// <summary>
        /// Bits packed into _eState and accessed only through GetState and SetState.
        /// </summary>
        [Flags]
        private enum StateFlags
        {
            Visible = 0x0001,
            AllowSelect = 0x0002,
            Valid = 0x0004,
            UseDefaultItemHeight = 0x0008,
            ShowTooltip = 0x0010,
            TextVisible = 0x0020,
            HyperlinkVisible = 0x0040
        }


        /// <summary>
        /// Init turns on every flag except ShowTooltip.
        /// </summary>
        private StateFlags _eState;

        private string _strToolTip;

        #region Construction
        /// <summary>
        /// Text is left null, so the first Text read builds it from this value.
        /// </summary>
        public ListSubItem(object value)
        {
            Init();
            _oValue = value;
        }

        /// <summary>
        /// Value is set to the same string, so an unbound sub-item returns the text from both Text
        /// and Value.
        /// </summary>
        public ListSubItem(string text)
        {
            Init();
            _strText = text;
            _oValue = _strText;
        }

        /// <summary>
        /// Parameter order must match the type array and value array in
        /// ListSubItemConverter.ConvertTo, and Clone passes its fields in this order too. Visible
        /// and AllowSelect are only ever cleared here, because Init has already set both flags.
        /// </summary>
        public ListSubItem(Font font, Color backColor, Color foreColor, int imageIndex, int selectedImageIndex, int largeImageIndex, int selectedLargeImageIndex, object value, string text, int span, Image backgroundImage, int alignment, ImageAlignment imageAlignment, bool visible, bool allowSelect, string toolTip)
        {
            Init();
            _oFont = font;
            _oBackColor = backColor;
            _oForeColor = foreColor;
            _oTempSelectedBackColor = Color.Transparent;
            _iImageIndex = imageIndex;
            _iSelectedImageIndex = selectedImageIndex;
            _iLargeImageIndex = largeImageIndex;
            _iSelectedLargeImageIndex = selectedLargeImageIndex;
            _oValue = value;
            _strText = text;
            _strToolTip = toolTip;
            _iSpan = span;
            _oBackgroundImage = backgroundImage;
            _eAlignment = alignment;
            _eImageAlignment = imageAlignment;
            if (!visible) {
                SetState(StateFlags.Visible, false);
            }
            if (!allowSelect) {
                SetState(StateFlags.AllowSelect, false);
            }
            // Runs last because it reads the font, image indexes and text assigned above. With no
            // owner yet, the image-size check is skipped, so only a font or a CR in the text can
            // clear the flag.
            UpdateUseDefaultItemHeight();
        }

        /// <summary>
        /// Chains with a null string, so both Text and Value start as null.
        /// </summary>
        public ListSubItem()
            : this((string) null)
        {
        }

        /// <summary>
        /// Every constructor calls this first, so later assignments override these defaults.
        /// ShowTooltip stays off until ToolTip or ShowTooltip is set.
        /// </summary>
        private void Init()
        {
            _oValue = null;
            _strText = null;
            _oFont = null;
            _oBackColor = Color.Transparent;
            _oForeColor = Color.Transparent;
            _oTempSelectedBackColor = Color.Transparent;
            _oTag = null;
            _iImageIndex = NO_IMAGE;
            _iLargeImageIndex = NO_IMAGE;
            _iSelectedImageIndex = NO_IMAGE;
            _iSelectedLargeImageIndex = NO_IMAGE;
            _iSpan = 1;
            _eAlignment = NO_IMAGE;
            _eImageAlignment = ImageAlignment.Left;
            _eState = StateFlags.Visible | StateFlags.AllowSelect | StateFlags.Valid | StateFlags.UseDefaultItemHeight | StateFlags.TextVisible  | StateFlags.HyperlinkVisible;
            _strToolTip = string.Empty;
        }
        #endregion

        #region Serialization
        /// <summary>
        /// Reads the keys written by GetObjectData. Tag, TempSelectedBackColor and the TextVisible,
        /// HyperlinkVisible, Valid and ShowTooltip flags are not stored, so they keep Init's
        /// defaults.
        /// </summary>
        public ListSubItem(SerializationInfo info, StreamingContext context)
        {
            Init();
            _oFont = (Font)info.GetValue(PROPERTY_FONT, typeof(Font));
            _oBackColor = (Color)info.GetValue(PROPERTY_BACKCOLOR, typeof(Color));
            _oForeColor = (Color)info.GetValue(PROPERTY_FORECOLOR, typeof(Color));
            _iImageIndex = (int)info.GetValue(PROPERTY_IMAGEINDEX, typeof(int));
            _iSelectedImageIndex = (int)info.GetValue(PROPERTY_SELECTEDIMAGEINDEX, typeof(int));
            _iLargeImageIndex = (int)info.GetValue(PROPERTY_LARGEIMAGEINDEX, typeof(int));
            _iSelectedLargeImageIndex = (int)info.GetValue(PROPERTY_SELECTEDLARGEIMAGEINDEX, typeof(int));
            _strText = info.GetString(PROPERTY_TEXT);
            _oValue = info.GetValue(PROPERTY_VALUE, typeof(object));
            _iSpan = (int)info.GetValue(PROPERTY_SPAN, typeof(int));
            _oBackgroundImage = (Image)info.GetValue(PROPERTY_BACKGROUNDIMAGE, typeof(Image));
            _eAlignment = (int)info.GetValue(PROPERTY_ALIGNMENT, typeof(int));
            _eImageAlignment = (ImageAlignment)info.GetValue(PROPERTY_IMAGEALIGNMENT, typeof(ImageAlignment));
            if (!info.GetBoolean(PROPERTY_VISIBLE)) {
                SetState(StateFlags.Visible, false);
            }
            if (!info.GetBoolean(PROPERTY_ALLOWSELECT)) {
                SetState(StateFlags.AllowSelect, false);
            }
            _strToolTip = info.GetString(PROPERTY_TOOLTIP);
        }

        /// <summary>
        /// Writes the effective Visible and AllowSelect values, which include the owner's and
        /// column's settings. A sub-item hidden only because its column is hidden is therefore
        /// restored with its own Visible flag cleared.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(PROPERTY_FONT, _oFont);
            info.AddValue(PROPERTY_BACKCOLOR, _oBackColor);
            info.AddValue(PROPERTY_FORECOLOR, _oForeColor);
            info.AddValue(PROPERTY_IMAGEINDEX, _iImageIndex);
            info.AddValue(PROPERTY_SELECTEDIMAGEINDEX, _iSelectedImageIndex);
            info.AddValue(PROPERTY_LARGEIMAGEINDEX, _iLargeImageIndex);
            info.AddValue(PROPERTY_SELECTEDLARGEIMAGEINDEX, _iSelectedLargeImageIndex);
            info.AddValue(PROPERTY_TEXT, _strText);
            info.AddValue(PROPERTY_VALUE, _oValue);
            info.AddValue(PROPERTY_SPAN, _iSpan);
            info.AddValue(PROPERTY_BACKGROUNDIMAGE, _oBackgroundImage);
            info.AddValue(PROPERTY_ALIGNMENT, _eAlignment);
            info.AddValue(PROPERTY_IMAGEALIGNMENT, _eImageAlignment);
            info.AddValue(PROPERTY_VISIBLE, Visible);
            info.AddValue(PROPERTY_ALLOWSELECT, AllowSelect);
            info.AddValue(PROPERTY_TOOLTIP, _strToolTip);
        }
        #endregion

        #region Cloning
        /// <summary>
        /// The font, background image and value references are passed along, not duplicated. The
        /// clone has no owner, and Visible and AllowSelect are the original's effective values, so
        /// column and item settings are frozen into its own flags. Tag is copied, but
        /// TempSelectedBackColor and the TextVisible and HyperlinkVisible flags start from
        /// defaults.
        /// </summary>
        public object Clone()
        {
            return new ListSubItem(_oFont, _oBackColor, _oForeColor, _iImageIndex, _iSelectedImageIndex, _iLargeImageIndex, _iSelectedLargeImageIndex, _oValue, _strText, _iSpan, _oBackgroundImage, _eAlignment, _eImageAlignment, Visible, AllowSelect, _strToolTip) {
                Tag = _oTag
            };
        }
        #endregion

        #region Events
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Invocation is handed to PropertyChangedEventArgsEx.Invoke, and only when there is at
        /// least one subscriber.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null) {
                PropertyChangedEventArgsEx.Invoke(PropertyChanged, this, name);
            }
        }
        #endregion

        #region Binding properties
        [Localizable(true)]
        [Category("Appearance")]
        [DefaultValue(null)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object Value
        {
            // Goes through ValueRaw, so reading Value can trigger the lazy fetch from the data
            // source.
            get { return ValueRaw; }
            set
            {
                // This is a reference comparison on object, so an equal value in a different box
                // (two separately boxed 5s) still writes through and raises PropertyChanged. Only
                // the very same reference is skipped.
                if (_oValue != value) {
                    ValueRaw = value;
                }
            }
        }

        [Browsable(false)]
        [Localizable(true)]
        [Category("Appearance")]
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object ValueRaw
        {
            get
            {
                // The fetch happens only when nothing is cached and the owner is bound. A bound
                // property whose value is null is therefore read again on every access.
                if (_oValue == null && _oItem != null && _oItem.DataSource != null) {
                    object dataSource = _oItem.DataSource;
                    // With forDisplay false, the column's ValueMember is used when it is set;
                    // otherwise DisplayMember is used.
                    PropertyDescriptor field = GetBoundProperty(ref dataSource, false);
                    if (field != null) {
                        _oValue = field.GetValue(dataSource);
                        // With EnumDescription formatting, the enum field's DescriptionAttribute
                        // text becomes the cached Text. For example, a field marked
                        // [Description("Open")] shows "Open" and never reaches the Text getter's
                        // formatting.
                        if (_oValue != null && _oItem.List.Columns[Index].GetFormatting(ColumnFormatting.EnumDescription)) {
                            Type type = _oValue.GetType();
                            if (type.IsEnum) {
                                // Looks the field up by the value's ToString name. A combined
                                // flags value such as "A, B" finds no field and leaves the text to
                                // the Text getter.
                                FieldInfo info = type.GetField(_oValue.ToString());
                                if (info != null) {
                                    object[] attributes = info.GetCustomAttributes(typeof(DescriptionAttribute), false);
                                    if (attributes.Length > 0) {
                                        _strText = ((DescriptionAttribute)attributes[0]).Description;
                                    }
                                }
                            }
                        }
                    }
                }
                return _oValue;
            }
            set
            {
                // Clearing the text makes the next Text read reformat it from the new value.
                _oValue = value;
                _strText = null;

                // A detached or unbound sub-item only stores the value locally.
                if (_oItem != null && _oItem.DataSource != null) {
                    object dataSource = _oItem.DataSource;
                    PropertyDescriptor field = GetBoundProperty(ref dataSource, false);
                    if (field != null) {
                        Type type = _oValue == null ? null : _oValue.GetType(); // The type we're setting the property to
                        Type propertyType = field.PropertyType; // The properties actual type
                        // A value whose type cannot be assigned to the bound property is converted
                        // first. If that conversion throws, the property is not written and the
                        // failure is passed to the list.
                        if (type != null && !propertyType.IsAssignableFrom(type)) {
                            try {
                                // For example, the string "12" assigned to an int property becomes
                                // the int 12 before the write.
                                _oValue = Convert.ChangeType(_oValue, propertyType);
                            }
                            catch (Exception e) {
                                // The list's handler decides, through its return value, whether
                                // the exception is also pushed to ExceptionManager.
                                // PropertyChanged is still raised before the early return, so
                                // listeners see the attempt even though nothing was written.
                                if (ListItem.List.OnSetValueExceptionInternal(this, e)) {
                                    ExceptionManager.Push(e);
                                }
                                OnPropertyChanged(PROPERTY_VALUE);
                                return;
                            }
                        }
                        try {
                            // Uses the dataSource reference that GetBoundProperty may have
                            // replaced, so the write lands on the object that owns the descriptor.
                            field.SetValue(dataSource, _oValue);
                            // After an earlier failure, a successful write sets the flag directly,
                            // without an IsValid notification, and calls the list's handler with a
                            // null exception.
                            if (!IsValid) {
                                SetState(StateFlags.Valid, true);
                                ListItem.List.OnSetValueExceptionInternal(this, null);
                            }
                        }
                        catch (Exception e) {
                            // Exceptions other than the library's own ApplicationException are
                            // written to an exception file. For ArgumentException the message also
                            // names the property, the data source type and the value's type.
                            if (!(e is Exceptions.ApplicationException)) {
                                StringBuilder ex = new StringBuilder();
                                ExceptionManager.BuildErrorMessage(ex, e, true);
                                if (e is ArgumentException) {
                                    ex.Append(Environment.NewLine);
                                    ex.Append("There was a problem setting the property ");
                                    ex.Append(field.Name);
                                    ex.Append(" of object ");
                                    ex.Append(dataSource.GetType().ToString());
                                    ex.Append(" to a value of type ");
                                    ex.Append(_oValue.GetType().ToString());
                                }
                                ExceptionManager.WriteExceptionFile("ArgumentException", ex);
                            }
                            // After logging, the list's handler again decides whether the
                            // exception is pushed. Execution then falls through, so
                            // PropertyChanged is raised on this path as well.
                            if (ListItem.List.OnSetValueExceptionInternal(this, e)) {
                                ExceptionManager.Push(e);
                            }
                        }
                    }
                }
                OnPropertyChanged(PROPERTY_VALUE);
            }
        }

        [Localizable(true)]
        [Category("Appearance")]
        [DefaultValue("")]
        public string Text
        {
            get
            {
                // Text is rebuilt when nothing is cached, and also for a bound sub-item whose
                // value has not been fetched yet.
                if ((_strText == null || (_oItem != null && _oItem.DataSource != null && _oValue == null))) {
                    if (_oItem != null) {
                        int index = Index;
                        object newValue = null;
                        // The column is null when the sub-item is detached (Index -1) or sits
                        // beyond the list's column count.
                        ListColumn column = (index == NO_IMAGE || index >= _oItem.List.Columns.Count) ? null : _oItem.List.Columns[index];
                        bool gdi = true;
                        // When a column binds separate ValueMember and DisplayMember properties,
                        // the text comes from the display property while Value keeps the value
                        // property. For example, ValueMember "Id" and DisplayMember "Name" give
                        // Value = 7 and Text = "Widget".
                        if (_oItem != null && _oItem.DataSource != null && !StringHelper.IsEmpty(column.ValueMember) && column.DisplayMember != column.ValueMember) {
                            object dataSource = _oItem.DataSource;
                            PropertyDescriptor field = GetBoundProperty(ref dataSource, true);
                            if (field != null) {
                                newValue = field.GetValue(dataSource);
                                gdi = false;
                            }
                        }
                        // Otherwise the text is built from Value. That read may run the lazy
                        // fetch, which can itself fill _strText with an enum description.
                        if (gdi) {
                            newValue = this.Value;
                        }
                        // Checked again because the Value read above may already have cached an
                        // enum description.
                        if (_strText == null) {
                            // Enum values in EnumDescription columns that reached this point had
                            // no description, so they fall to plain ToString, as do sub-items with
                            // no column.
                            if (column != null && !(column.GetFormatting(ColumnFormatting.EnumDescription) && newValue != null && newValue.GetType().IsEnum)) {
                                ColumnFormatting format = column.Formatting;
                                // YesNo wins when both flags are set. The value goes through
                                // Convert.ToBoolean, and the words come from Resources under the
                                // keys "Yes"/"No" or "Y"/"N".
                                if ((format & (ColumnFormatting.YesNo | ColumnFormatting.YN)) != 0 && newValue != null) {
                                    bool val = Convert.ToBoolean(newValue);
                                    if ((format & ColumnFormatting.YesNo) != 0) {
                                        _strText = val == false ? Resources.GetString("No") : Resources.GetString("Yes");
                                    } else {
                                        _strText = val == false ? Resources.GetString("N") : Resources.GetString("Y");
                                    }
                                } else {
                                    // All other values go through the list's OnFormat with the row
                                    // and column indexes, and the result is cast to string.
                                    _strText = (string)_oItem.List.OnFormat(newValue, typeof(string), _oItem.Index, Index);
                                }
                            } else {
                                _strText = (newValue == null) ? string.Empty : newValue.ToString();
                            }
                        }
                    }
                }
                return _strText;
            }
            set
            {
                // Acts only when exactly one side is null or the strings differ under the
                // culture-sensitive CompareTo. Setting null over null, or an equal string, raises
                // nothing.
                if ((_strText == null && value != null) || (_strText != null && (value == null || _strText.CompareTo(value) != 0))) {
                    _strText = value;
                    // Runs while _strText holds the new text, so a CR in it clears the
                    // default-height flag.
                    UpdateUseDefaultItemHeight();
                    // For an owned, unbound item the text also becomes the Value. Unless the same
                    // reference is already stored, the Value setter clears _strText again, so the
                    // next Text read rebuilds it through column formatting. A detached sub-item
                    // keeps its old Value.
                    if (_oItem != null && _oItem.DataSource == null) {
                        Value = value;
                    }
                    OnPropertyChanged(PROPERTY_TEXT);
                }
            }
        }

        [DefaultValue(true)]
        [Category("Appearance")]
        public bool TextVisible
        {
            get { return GetState(StateFlags.TextVisible); }
            set
            {
                if (value != TextVisible) {
                    SetState(StateFlags.TextVisible, value);
                    // The setter needs an owning item with a list, because it repaints this cell's
                    // rectangle there. No PropertyChanged is raised.
                    ListItem.List.Invalidate(ListItem.List.GetSubItemRect(ListItem.Index, Index));
                }
            }
        }

        [DefaultValue(true)]
        [Category("Appearance")]
        public bool HyperlinkVisible
        {
            get { return GetState(StateFlags.HyperlinkVisible); }
            set
            {
                if (value != HyperlinkVisible) {
                    SetState(StateFlags.HyperlinkVisible, value);
                    // Like TextVisible, this repaints only this cell and needs an owner.
                    ListItem.List.Invalidate(ListItem.List.GetSubItemRect(ListItem.Index, Index));
                }
            }
        }
        #endregion

        /// <summary>
        /// Picks the display property when forDisplay is true or the column has no ValueMember;
        /// otherwise it picks the value property. dataSource is passed by reference so
        /// GetPropertyDescriptor can return the object the descriptor applies to, and callers then
        /// use that reference for GetValue and SetValue.
        /// </summary>
        protected PropertyDescriptor GetBoundProperty(ref object dataSource, bool forDisplay)
        {
            // Look up the properb column
            ListColumn column = _oItem.List.Columns[Index];
            // Get the properbly within the object
            string property = column.DisplayMember;
            if (!(forDisplay || StringHelper.IsEmpty(column.ValueMember))) {
                property = column.ValueMember;
            }
            return column.GetPropertyDescriptor(ref dataSource, property);
        }

        #region ToolTip
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal bool ShowTooltip
        {
            get { return GetState(StateFlags.ShowTooltip); }
            set
            {
                // ShowTooltip cannot be switched off while tooltip text is present.
                if (!value && !StringHelper.IsEmpty(_strToolTip)) {
                    value = true;
                }
                SetState(StateFlags.ShowTooltip, value);
            }
        }

        [Localizable(true)]
        [Category("Appearance")]
        [DefaultValue("")]
        public string ToolTip
        {
            get { return _strToolTip; }
            set
            {
                if (value != _strToolTip) {
                    _strToolTip = value;
                    // Non-empty text turns ShowTooltip on. Empty text turns it off through the
                    // setter above.
                    ShowTooltip = !StringHelper.IsEmpty(_strToolTip);
                    OnPropertyChanged(PROPERTY_TOOLTIP);
                }
            }
        }
        #endregion

        #region Properties
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ListItem ListItem
        {
            get { return _oItem; }
            // Only the reference is stored. Cached text, value and the default-height flag are not
            // recomputed for the new owner.
            set { _oItem = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Index
        {
            // This position in the owner's SubItems is used as the column index throughout the
            // class. It is -1 when detached.
            get
            {
                if (ListItem != null) {
                    return ListItem.SubItems.IndexOf(this);
                }
                return -1;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ImageList ImageList
        {
            get
            {
                if (ListItem != null) {
                    return ListItem.ImageList;
                }
                return null;
            }
        }

        [Category("Appearance")]
        public Font Font
        {
            // Returns its own font first, then the item's font, and null when detached without
            // one.
            get
            {
                if (_oFont != null) {
                    return _oFont;
                }
                if (ListItem != null) {
                    return ListItem.Font;
                }
                return null;
            }
            set
            {
                // Compared by reference, so assigning an equal but separate Font still counts as a
                // change.
                if ((object)_oFont != (object)value) {
                    _oFont = value;
                    UpdateUseDefaultItemHeight();
                    OnPropertyChanged(PROPERTY_FONT);
                }
            }
        }

        /// <summary>
        /// A detached sub-item serializes any font it has. An attached one serializes its font only
        /// when it differs from the item's, and UpdateUseDefaultItemHeight reads the same test.
        /// </summary>
        public bool ShouldSerializeFont()
        {
            if (_oItem == null || _oFont == null) {
                return _oFont != null;
            }
            return !_oItem.Font.Equals(_oFont);
        }

        [Category("Appearance")]
        public Color BackColor
        {
            get
            {
                if (_oBackColor != Color.Transparent) {
                    return _oBackColor;
                }
                if (_oItem != null) {
                    return _oItem.BackColor;
                }
                // Detached sub-items without their own color fall back to the system window color.
                return SystemColors.Window;
            }
            set
            {
                if (_oBackColor != value) {
                    _oBackColor = value;
                    // Assigning the item's own color, or Transparent, stores Transparent so the
                    // sub-item keeps following the item. For example, with an item BackColor of
                    // White, setting White stores Transparent, and a later item change to Gray
                    // shows Gray here.
                    if (!ShouldSerializeBackColor()) {
                        _oBackColor = Color.Transparent;
                    }
                    OnPropertyChanged(PROPERTY_BACKCOLOR);
                }
            }
        }

        public bool ShouldSerializeBackColor()
        {
            // Detached: any own color counts. Attached: only a color different from the item's
            // counts.
            if (_oItem == null || _oBackColor == Color.Transparent) {
                return _oBackColor != Color.Transparent;
            }
            return _oItem.BackColor != _oBackColor;
        }

        [Category("Appearance")]
        public Color ForeColor
        {
            get
            {
                if (_oForeColor != Color.Transparent) {
                    return _oForeColor;
                }
                if (_oItem != null) {
                    return _oItem.ForeColor;
                }
                return SystemColors.WindowText;
            }
            set
            {
                if (_oForeColor != value) {
                    _oForeColor = value;
                    // Same inheritance rule as BackColor: a color equal to the item's is stored as
                    // Transparent.
                    if (!ShouldSerializeForeColor()) {
                        _oForeColor = Color.Transparent;
                    }
                    OnPropertyChanged(PROPERTY_FORECOLOR);
                }
            }
        }

        public bool ShouldSerializeForeColor()
        {
            if (_oItem == null || _oForeColor == Color.Transparent) {
                return _oForeColor != Color.Transparent;
            }
            return _oItem.ForeColor != _oForeColor;
        }

        public Color TempSelectedBackColor
        {
            get { return _oTempSelectedBackColor; }
            set
            {
                if (_oTempSelectedBackColor != value) {
                    _oTempSelectedBackColor = value;
                    OnPropertyChanged(PROPERTY_TEMPSELECTEDBACKCOLOR);
                }
            }
        }

        ///<summary>
        /// Gets or sets the object that contains data about the control
        ///</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [DefaultValue(null)]
        public object Tag
        {
            get { return _oTag; }
            set { _oTag = value; }
        }

        [Category("Image")]
        [DefaultValue(-1)]
        [TypeConverter(typeof(ImageIndexConverter))]
        [Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        public int ImageIndex
        {
            get { return _iImageIndex; }
            set
            {
                if (_iImageIndex != value) {
                    _iImageIndex = value;
                    UpdateUseDefaultItemHeight();
                    OnPropertyChanged(PROPERTY_IMAGEINDEX);
                }
            }
        }

        [Category("Image")]
        [DefaultValue(-1)]
        [TypeConverter(typeof(ImageIndexConverter))]
        [Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        public int SelectedImageIndex
        {
            get { return _iSelectedImageIndex; }
            set
            {
                if (_iSelectedImageIndex != value) {
                    _iSelectedImageIndex = value;
                    UpdateUseDefaultItemHeight();
                    OnPropertyChanged(PROPERTY_SELECTEDIMAGEINDEX);
                }
            }
        }

        [Category("Image")]
        [DefaultValue(-1)]
        [TypeConverter(typeof(ImageIndexConverter))]
        [Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        public int LargeImageIndex
        {
            get { return _iLargeImageIndex; }
            set
            {
                if (_iLargeImageIndex != value) {
                    _iLargeImageIndex = value;
                    UpdateUseDefaultItemHeight();
                    OnPropertyChanged(PROPERTY_LARGEIMAGEINDEX);
                }
            }
        }

        [Category("Image")]
        [DefaultValue(-1)]
        [TypeConverter(typeof(ImageIndexConverter))]
        [Editor("System.Windows.Forms.Design.ImageIndexEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
        public int SelectedLargeImageIndex
        {
            get { return _iSelectedLargeImageIndex; }
            set
            {
                if (_iSelectedLargeImageIndex != value) {
                    _iSelectedLargeImageIndex = value;
                    UpdateUseDefaultItemHeight();
                    OnPropertyChanged(PROPERTY_SELECTEDLARGEIMAGEINDEX);
                }
            }
        }

        [Category("Appearance")]
        [DefaultValue(1)]
        public int Span
        {
            get { return _iSpan; }
            set
            {
                if (_iSpan != value) {
                    _iSpan = value;
                    OnPropertyChanged(PROPERTY_SPAN);
                }
            }
        }

        [Category("Appearance"),
        DefaultValue(null)]
        public Image BackgroundImage
        {
            get { return _oBackgroundImage; }
            set
            {
                if ((object)_oBackgroundImage != (object)value) {
                    _oBackgroundImage = value;
                    UpdateUseDefaultItemHeight();
                    OnPropertyChanged(PROPERTY_BACKGROUNDIMAGE);
                }
            }
        }

        [Category("Appearance")]
        public ContentAlignment Alignment
        {
            get
            {
                // An own alignment wins. Otherwise the column's ContentAlignment is used, and
                // MiddleLeft when detached or out of column range.
                if (_eAlignment != NO_IMAGE) {
                    return ((ContentAlignment)_eAlignment);
                }
                int colIndex = (_oItem == null) ? -1 : _oItem.SubItems.IndexOf(this);
                if (colIndex != -1 && colIndex < _oItem.List.Columns.Count) {
                    return _oItem.List.Columns[colIndex].ContentAlignment;
                }
                return ContentAlignment.MiddleLeft;
            }
            set
            {
                if (_eAlignment != (int)value) {
                    _eAlignment = (int)value;
                    // An alignment equal to the column's is stored as -1, so the sub-item keeps
                    // following later column changes.
                    if (!ShouldSerializeAlignment()) {
                        _eAlignment = NO_IMAGE;
                    }
                    OnPropertyChanged(PROPERTY_ALIGNMENT);
                }
            }
        }

        public bool ShouldSerializeAlignment()
        {
            // When attached, this indexes the columns with this sub-item's position and compares
            // against that column's alignment.
            if (_oItem == null || _eAlignment == NO_IMAGE) {
                return _eAlignment != NO_IMAGE;
            }
            return _oItem.List.Columns[_oItem.SubItems.IndexOf(this)].ContentAlignment != ((ContentAlignment)_eAlignment);
        }

        [Category("Appearance")]
        public ImageAlignment ImageAlignment
        {
            get { return _eImageAlignment; }
            set
            {
                if (_eImageAlignment != value) {
                    _eImageAlignment = value;
                    OnPropertyChanged(PROPERTY_IMAGEALIGNMENT);
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        public bool Selected
        {
            get
            {
                if (ListItem == null) {
                    return false;
                }
                bool result = ListItem.Selected;
                // Without FullRowSelect, only the item's SelectedSubItem counts as selected, even
                // when the whole item is selected.
                if (result && !ListItem.List.FullRowSelect && ListItem.SelectedSubItem != this) {
                    result = false;
                }
                return result;
            }
            set
            {
                // Setting true needs an owning item. Setting false also resets
                // TempSelectedBackColor, even when the sub-item was not selected.
                if (value) {
                    if (!Selected) {
                        ListItem.SelectedSubItem = this;
                    }
                } else {
                    if (Selected) {
                        ListItem.SelectedSubItem = null;
                    }
                    _oTempSelectedBackColor = Color.Transparent;
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        public bool Focused
        {
            get
            {
                bool result = false;
                // Compares column positions only, so while this item is focused, the list's
                // focused sub-item from any row in the same column makes this one report focused.
                // Needs an owning item.
                ListSubItem focusedSub = (_oItem.List == null) ? null : _oItem.List.FocusedSubItem;
                if (focusedSub != null) {
                    result = _oItem.Focused && focusedSub.Index == this.Index;
                }
                return result;
            }
            set
            {
                if (value) {
                    if (!this.Focused) {
                        _oItem.List.FocusedSubItem = this;
                    }
                } else {
                    if (this.Focused) {
                        _oItem.List.FocusedSubItem = null;
                    }
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(true)]
        public bool IsValid
        {
            get { return GetState(StateFlags.Valid); }
            set
            {
                if (IsValid != value) {
                    SetState(StateFlags.Valid, value);
                    // Unlike the write-back path in ValueRaw, this setter raises PropertyChanged.
                    OnPropertyChanged(PROPERTY_ISVALID);
                }
            }
        }

        [DefaultValue(true)]
        [Category("Appearance")]
        public bool Visible
        {
            get
            {
                int index = Index;
                // Detached or out-of-range sub-items always report visible, whatever their own
                // flag holds.
                if (_oItem == null || index == NO_IMAGE || index >= _oItem.List.Columns.Count) {
                    return true;
                }
                return _oItem.List.Columns[index].Visible && GetState(StateFlags.Visible);
            }
            set
            {
                // Compares against the effective value. If the column is hidden, Visible is
                // already false, so setting false changes nothing and the sub-item reappears when
                // the column is shown again.
                if (Visible != value) {
                    SetState(StateFlags.Visible, value);
                    OnPropertyChanged(PROPERTY_VISIBLE);
                }
            }
        }

        [DefaultValue(true)]
        [Category("Behaviour")]
        public bool AllowSelect
        {
            get
            {
                int index = Index;
                // A column that disallows selection overrides everything. Otherwise both this flag
                // and the item's AllowSelect must allow it.
                if (_oItem != null && index < _oItem.List.Columns.Count && !_oItem.List.Columns[index].AllowSelect) {
                    return false;
                }
                return GetState(StateFlags.AllowSelect) && (_oItem == null || _oItem.AllowSelect);
            }
            set
            {
                // Like Visible, the comparison uses the effective value, so writes that match the
                // column or item result leave the own flag untouched.
                if (AllowSelect != value) {
                    SetState(StateFlags.AllowSelect, value);
                    OnPropertyChanged(PROPERTY_ALLOWSELECT);
                }
            }
        }
        #region Properties for Behind the Scenes
        /// <summary>
        /// Read-only here; only UpdateUseDefaultItemHeight writes the flag.
        /// </summary>
        internal bool UseDefaultItemHeight
        {
            get { return GetState(StateFlags.UseDefaultItemHeight); }
        }
        #endregion
        #endregion
        #region Methods
        public override string ToString()
        {
            // Reading Text here can trigger the lazy fetch and formatting.
            return ("SubItem: {" + Text + "}");
        }

        public void EnsureVisible()
        {
            if (ListItem != null) {
                // Does nothing when detached.
                ListItem.List.EnsureVisible(this);
            }
        }

        internal bool ShouldCache()
        {
            return (Selected);
        }

        public void Refresh()
        {
            // Only clear the value of this property is bound to it.
            // Text should be refreshed when the actual ListBinding
            // for that object is refreshed.
            if (ListItem.DataSource != null) {
                ListColumn column = ListItem.List.Columns[Index];
                if (!(StringHelper.IsEmpty(column.ValueMember) && StringHelper.IsEmpty(column.DisplayMember))) {
                    _oValue = null;
                    _strText = null;
                }
            }
        }

        /// <summary>
        /// Sets or clears every bit in the given mask.
        /// </summary>
        private void SetState(StateFlags state, bool set)
        {
            if (set) {
                _eState |= state;
            } else {
                _eState &= ~state;
            }
        }

        private bool GetState(StateFlags state)
        {
            // True when any bit of the mask is set.
            return ((_eState & state) != 0);
        }


        /// <summary>
        /// Height stays default unless one of three things holds: an own font that differs from the
        /// item's, any image index with an image list taller than DefaultItemHeight - 4, or text
        /// containing CR. For example, with DefaultItemHeight 20 the limit is 16, so 24-pixel
        /// images clear the flag and 16-pixel images keep it. BackgroundImage changes call this
        /// method, but it does not read the background image.
        /// </summary>
        private void UpdateUseDefaultItemHeight()
        {
            bool value = true;
            if (ShouldSerializeFont()) {
                value = false;
            }
            if (value == true && ListItem != null) {
                if (_iImageIndex != NO_IMAGE || _iLargeImageIndex != NO_IMAGE || _iSelectedLargeImageIndex != NO_IMAGE || _iSelectedImageIndex != NO_IMAGE) {
                    int size = ListItem.List.DefaultItemHeight - 4;
                    if (ImageList != null) {
                        if (ImageList.ImageSize.Height > size) {
                            value = false;
                        }
                    }
                }
            }
            if (value == true && _strText != null && _strText.IndexOf(CR) != -1) {
                value = false;
            }
            SetState(StateFlags.UseDefaultItemHeight, value);
        }

        /// <summary>
        /// Lets the designer emit constructor calls. Colors and font are passed as Transparent or
        /// null while they follow the item, so generated code keeps inheriting them. Alignment,
        /// Visible and AllowSelect are passed as effective values, so column and item settings are
        /// written into the sub-item's own arguments.
        /// </summary>
        public class ListSubItemConverter : ExpandableObjectConverter
        {
            public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
            {
                return (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) || base.CanConvertTo(context, destinationType));
            }

            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            {
                if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor)) {
                    ListSubItem subItem_ = (ListSubItem)value;
                    // This type list must match the sixteen-argument constructor exactly, or
                    // GetConstructor returns null.
                    ConstructorInfo ci = typeof(ListSubItem).GetConstructor(new Type[] { typeof(Font), typeof(Color), typeof(Color), typeof(int), typeof(int), typeof(int), typeof(int), typeof(object), typeof(string), typeof(int), typeof(Image), typeof(int), typeof(ImageAlignment), typeof(bool), typeof(bool), typeof(string) });

                    object[] values = new object[] { subItem_.ShouldSerializeFont() ? subItem_.Font : null, subItem_.ShouldSerializeBackColor() ? subItem_.BackColor : Color.Transparent, subItem_.ShouldSerializeForeColor() ? subItem_.ForeColor : Color.Transparent, subItem_.ImageIndex, subItem_.SelectedImageIndex, subItem_.LargeImageIndex, subItem_.SelectedLargeImageIndex, subItem_.Value, subItem_.Text, subItem_.Span, subItem_.BackgroundImage, (int)subItem_.Alignment, subItem_.ImageAlignment, subItem_.Visible, subItem_.AllowSelect, subItem_.ToolTip };
                    // Passing true marks the descriptor as a complete description of the instance.
                    return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ci, values, true);
                } else {
                    return base.ConvertTo(context, culture, value, destinationType);
                }
            }
        }
        #endregion
    }
}
