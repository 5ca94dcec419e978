/*
 * Declares COM interfaces that managed code uses to drive native components: a data table with its
 * columns and a row and cell formatter, a related-links control, and a workflow control that
 * places items and connects them. Each interface is ComImport with a fixed Guid and is marked
 * dual, so a caller can reach a member through its vtable slot or late-bound through IDispatch by
 * its DispId. No member has a managed body; InternalCall sends every call to the underlying COM
 * object. A table is set up through let_ setters, data groups and style calls, and Render returns
 * its output as a string.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NordeLor
{


    /// <summary>
    /// The Guid is the interface id used when the runtime queries the COM object, so a cast to this
    /// type fails unless the object answers to exactly this id. Declaration order fixes the vtable
    /// slots, so moving or inserting a member shifts every later slot for early-bound callers even
    /// when the DispIds stay the same.
    /// </summary>
    [ComImport()]
    [Guid("DED4B706-8433-42D0-96C6-06F254966220")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRawDataTable4 : IRawDataTable3
    {
        /// <summary>
        /// The result comes back as a BSTR and is marshaled to a managed string; nothing in this
        /// declaration says which setters must be called first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Render();

        /// <summary>
        /// SpecialName with a let_ prefix makes this a property-put entry point rather than an
        /// ordinary method. There is no matching getter in this interface, so the value can be
        /// assigned but not read back through it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(2)]
        void let_Command([In()][MarshalAs(UnmanagedType.Interface)] CalbeTroPlatformUIInterfaces.ISBDCommand pVal);

        /// <summary>
        /// Takes the same cached reader type that AddDataGroup and the formatter methods accept,
        /// passed as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(3)]
        void let_DataSource([In()][MarshalAs(UnmanagedType.Interface)] CalbeTroDatasource.CCachedDataReader pVal);

        /// <summary>
        /// Both ControlArea and the result marshal as VARIANTs, so the managed signature puts no
        /// type on either, while DataIndex is a plain 32-bit integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object DrillDown([In()] int DataIndex, [In()][MarshalAs(UnmanagedType.Struct)] ref object ControlArea);

        /// <summary>
        /// The DispIds are not contiguous (1 to 4, then 102, 103, 105, 106, 201, 300 and the 500s),
        /// so a late-bound caller must use these exact values rather than counting members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(102)]
        void let_Title([In()][MarshalAs(UnmanagedType.Interface)] CHeadline pVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(103)]
        void let_Subtitle([In()][MarshalAs(UnmanagedType.Interface)] CHeadline pVal);

        /// <summary>
        /// RelatedLink1 and RelatedLink2 each take a command button and each has its own setter,
        /// giving two fixed link positions on this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(105)]
        void let_RelatedLink1([In()][MarshalAs(UnmanagedType.Interface)] CalbeTroPlatformUIInterfaces.ISBDCommandButton pVal);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(106)]
        void let_RelatedLink2([In()][MarshalAs(UnmanagedType.Interface)] CalbeTroPlatformUIInterfaces.ISBDCommandButton pVal);

        /// <summary>
        /// Pairs a group name with its own reader. AddDataGroup2 is the same call with an extra
        /// ShowCount flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(201)]
        void AddDataGroup([In()][MarshalAs(UnmanagedType.BStr)] string Name, [In()][MarshalAs(UnmanagedType.Interface)] CalbeTroDatasource.CCachedDataReader Data);

        /// <summary>
        /// ShowCount uses the default bool marshaling for COM interface calls, a VARIANT_BOOL, so
        /// true travels as -1 and false as 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(300)]
        void AddDataGroup2([In()][MarshalAs(UnmanagedType.BStr)] string Name, [In()][MarshalAs(UnmanagedType.Interface)] CalbeTroDatasource.CCachedDataReader Data, [In()] bool ShowCount);

        /// <summary>
        /// HighlightRow and DataFontAndColor have the same shape: text color, back color and font
        /// size. The interface defines neither the color encoding nor a valid size range, so the
        /// ints reach the native side as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(508)]
        void HighlightRow([In()] int TextColor, [In()] int BackColor, [In()] int FontSize);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(516)]
        void DataFontAndColor([In()] int TextColor, [In()] int BackColor, [In()] int FontSize);

        /// <summary>
        /// Each int array is marshaled as a SAFEARRAY of VT_I4 elements. Nothing in this
        /// declaration checks that RowIndex and FieldIndex have the same length.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(523)]
        void IndividualDrilldown([In()][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] int[] RowIndex, [In()][MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] int[] FieldIndex);

        /// <summary>
        /// AlternatingRowColors takes two colors. HeaderGradientColorsAndFontSize below takes a
        /// start color, an end color, a text color and a font size, passed in that declared order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(525)]
        void AlternatingRowColors([In()] int FirstColor, [In()] int SecondColor);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(526)]
        void HeaderGradientColorsAndFontSize([In()] int StartColor, [In()] int EndColor, [In()] int TextColor, [In()] int FontSize);
    }

    /// <summary>
    /// Describes one column through seven read-write properties; each getter and setter pair shares
    /// one DispId from 1 to 7. Instances are passed to IRawDataTableColumns.Add and to
    /// IRawDataTableFormatter.FormatCell.
    /// </summary>
    [ComImport()]
    [Guid("F67B9919-4B62-4A8F-8FFF-DD9CCF33A689")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRawDataTableColumn
    {
        [DispId(1)]
        string Title
        {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // In marks the string as input only. BStr marshaling converts the managed string to a
            // BSTR here, and back again in the getter above.
            [DispId(1)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(2)]
        string Field
        {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(2)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Alignment and FormatFlags use enum types with no explicit MarshalAs, so they travel as
        /// their underlying integer values.
        /// </summary>
        [DispId(3)]
        TableAlignment Alignment
        {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(3)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(4)]
        TableFormatFlags FormatFlags
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(5)]
        string NegativeCssClass
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(5)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(6)]
        string CssClass
        {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(6)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(7)]
        string FormatString
        {
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(7)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

    }

    /// <summary>
    /// Redeclares all seven base properties with new and the same DispIds, then adds DrillDownImage
    /// at DispId 8. Keeping the redeclarations first and in base order keeps the leading slots of
    /// this interface matching the base layout, so DrillDownImage lands after them; dropping or
    /// reordering any of them would shift its slot.
    /// </summary>
    [ComImport()]
    [Guid("397982D7-1549-4BC2-BED8-2D24C9329665")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRawDataTableColumn2 : IRawDataTableColumn
    {
        [DispId(1)]
        new string Title
        {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(2)]
        new string Field
        {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(2)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(3)]
        new TableAlignment Alignment
        {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(3)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(4)]
        new TableFormatFlags FormatFlags
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(4)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(5)]
        new string NegativeCssClass
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(5)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(6)]
        new string CssClass
        {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(6)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(7)]
        new string FormatString
        {
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(7)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The only member this interface adds to the column description.
        /// </summary>
        [DispId(8)]
        string DrillDownImage
        {
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(8)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }

    /// <summary>
    /// Add uses DispId 2, the only id on this interface, so a late-bound caller must use that
    /// value.
    /// </summary>
    [ComImport()]
    [Guid("8C78FF7B-2C3C-4585-9522-AD6AC562229C")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRawDataTableColumns
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Add([In()][MarshalAs(UnmanagedType.Interface)] IRawDataTableColumn Column);
    }

    /// <summary>
    /// Properties is marshaled as IDispatch, so its members can be reached only late-bound.
    /// FormatRow takes the reader alone, while FormatCell also receives the column being formatted.
    /// </summary>
    [ComImport()]
    [Guid("E1DBE2CD-6F1B-4249-B619-C474CDB5A195")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRawDataTableFormatter
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void FormatRow([In()][MarshalAs(UnmanagedType.Interface)] CalbeTroDatasource.CCachedDataReader Data, [In()][MarshalAs(UnmanagedType.IDispatch)] object Properties);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void FormatCell([In()][MarshalAs(UnmanagedType.Interface)] CalbeTroDatasource.CCachedDataReader Data, [In()][MarshalAs(UnmanagedType.Interface)] IRawDataTableColumn Column, [In()][MarshalAs(UnmanagedType.IDispatch)] object Properties);
    }


    /// <summary>
    /// DefaultMember("Name") together with DispId 0 on Name makes Name the default value member for
    /// late-bound callers. The interface redeclares Name, hWnd, Application and let_Application
    /// with new before its own Options and BackGndColor, so those four come first in the slot
    /// order.
    /// </summary>
    [ComImport()]
    [Guid("1BCE634C-7F18-472E-8D81-B155A628C276")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Name")]

    public interface IRelatedLinks : ISBDControl
    {
        [DispId(0)]
        new string Name
        {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Read-only. It marshals as a native-sized integer, so its width follows the bitness of
        /// the process.
        /// </summary>
        [DispId(1)]
        [ComAliasName("CalbeTroPlatformUIInterfaces.wireHWND")]
        new nint hWnd
        {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("CalbeTroPlatformUIInterfaces.wireHWND")]
            get;
        }

        /// <summary>
        /// The property itself carries no DispId, but both accessors use 101, the same id as
        /// let_Application below. The property setter and let_ are therefore separate entry points
        /// under one DispId.
        /// </summary>
        new CalbeTroPlatformInterfaces.ISBDApplication Application
        {
            [DispId(101)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(101)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(101)]
        new void let_Application([In()][MarshalAs(UnmanagedType.Interface)] CalbeTroPlatformInterfaces.ISBDApplication pVal);

        [DispId(102)]
        CalbeTroPlatformUIInterfaces.ISBDOptions Options
        {
            [DispId(102)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(102)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Unsigned, unlike the int colors taken by IRawDataTable4, so moving a value between the
        /// two needs an explicit cast in C#.
        /// </summary>
        [DispId(103)]
        uint BackGndColor
        {
            [DispId(103)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(103)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

    }

    /// <summary>
    /// Adds no new member of its own. It redeclares only let_Application at DispId 101 under a new
    /// Guid.
    /// </summary>
    [ComImport()]
    [Guid("194D0E79-91D4-433B-B7B6-D46A4CF19644")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Name")]
    public interface IRelatedLinks2 : IRelatedLinks
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(101)]
        new void let_Application([In()][MarshalAs(UnmanagedType.Interface)] CalbeTroPlatformInterfaces.ISBDApplication pVal);
    }

    /// <summary>
    /// Uses the same default Name and the same redeclared control members as IRelatedLinks,
    /// followed by four methods that place items and connect them.
    /// </summary>
    [ComImport()]
    [Guid("9C7343D0-D627-4C1B-9D13-AD020A4E9CD5")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Name")]
    public interface IWorkflow : ISBDControl
    {
        [DispId(0)]
        new string Name
        {
            [DispId(0)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1)]
        [ComAliasName("CalbeTroPlatformUIInterfaces.wireHWND")]
        new nint hWnd
        {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("CalbeTroPlatformUIInterfaces.wireHWND")]
            get;
        }

        new CalbeTroPlatformInterfaces.ISBDApplication Application
        {
            [DispId(101)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(101)]
            [param: In()]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(101)]
        new void let_Application([In()][MarshalAs(UnmanagedType.Interface)] CalbeTroPlatformInterfaces.ISBDApplication pVal);

        /// <summary>
        /// Places an item named by the command string at X and Y and returns it as a CItem. The
        /// coordinates are plain ints with no range stated here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(102)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CItem AddCommand([In()][MarshalAs(UnmanagedType.BStr)] string Command, [In()] int X, [In()] int Y);

        /// <summary>
        /// AddConnector names both endpoints by string, and AddConnectorWithLocation also takes a
        /// ConnectorLocation for each end. AddConnectorDirect takes CItem objects, such as those
        /// returned by AddCommand, instead of strings. Each of the three returns the new connector
        /// as an IConnector.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(103)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IConnector AddConnector([In()][MarshalAs(UnmanagedType.BStr)] string From, [In()][MarshalAs(UnmanagedType.BStr)] string To);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(104)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IConnector AddConnectorWithLocation([In()][MarshalAs(UnmanagedType.BStr)] string From, [In()] ConnectorLocation FromLocation, [In()][MarshalAs(UnmanagedType.BStr)] string To, [In()] ConnectorLocation ToLocation);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(105)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IConnector AddConnectorDirect([In()][MarshalAs(UnmanagedType.Interface)] CItem From, [In()] ConnectorLocation FromLocation, [In()][MarshalAs(UnmanagedType.Interface)] CItem To, [In()] ConnectorLocation ToLocation);
    }
}
