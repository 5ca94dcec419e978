/*
 * Declares managed views of an external COM component. Calls on these interfaces have no managed
 * body; the runtime forwards them to the COM object. IWorkflow2 extends IWorkflow with item and
 * connector creation. _IWorkflowEvents and its matching delegate describe the single event the
 * component raises. The enums give names to the integer values exchanged with it.
 */
namespace NordeLor
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security;
    using CalbeTroPlatformInterfaces;

    /// <summary>
    /// Dispatch-only interface, so the COM side invokes InfoImageClick through IDispatch by DispId
    /// 1 rather than by vtable slot, and that id must stay 1 to keep matching the caller.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("283D7731-66D2-446C-9845-EA047F36C521")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IWorkflowEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void InfoImageClick([In, MarshalAs(UnmanagedType.Interface)] CItem Item);
    }

    /// <summary>
    /// Has the same parameter list as InfoImageClick, so a handler of this type can receive the
    /// Item the event passes; it is hidden from COM.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IWorkflowEvents_InfoImageClickEventHandler([In, MarshalAs(UnmanagedType.Interface)] CItem Item);

    /// <summary>
    /// Dual interface, so these members are reachable both by vtable and by the DispIds 101 to 105
    /// below.
    /// </summary>
    [DefaultMember("Name")]
    [Guid("93D2C23F-3ACF-409D-95B8-B1FA3622EB92")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface IWorkflow2 : IWorkflow
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(101)]
        void let_Application([In, MarshalAs(UnmanagedType.Interface)] ISBDApplication pVal);

        /// <summary>
        /// Command crosses as a BSTR, and X and Y go across as plain ints alongside it.
        /// </summary>
        [DispId(102)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        CItem AddCommand([In, MarshalAs(UnmanagedType.BStr)] string Command, [In] int X, [In] int Y);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(103)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IConnector AddConnector([In, MarshalAs(UnmanagedType.BStr)] string From, [In, MarshalAs(UnmanagedType.BStr)] string To);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(104)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IConnector AddConnectorWithLocation([In, MarshalAs(UnmanagedType.BStr)] string From, [In] ConnectorLocation FromLocation, [In, MarshalAs(UnmanagedType.BStr)] string To, [In] ConnectorLocation ToLocation);
        /// <summary>
        /// Takes CItem references already held, unlike AddConnector and AddConnectorWithLocation,
        /// which name both ends by string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(105)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IConnector AddConnectorDirect([In, MarshalAs(UnmanagedType.Interface)] CItem From, [In] ConnectorLocation FromLocation, [In, MarshalAs(UnmanagedType.Interface)] CItem To, [In] ConnectorLocation ToLocation);
    }

    [Guid("50360E09-4C52-4623-92B8-817D4CC2360C")]
    public enum ItemStyle
    {
        /// <summary>
        /// Unnumbered, so the values run 0, 1 and 2.
        /// </summary>
        _sbd_is_Button,
        _sbd_is_Terminator,
        _sbd_is_StaticCircle
    }

    [Guid("4A56E798-C877-42FD-A4B8-7C061DF2B12B")]
    public enum LegendStyle
    {
        /// <summary>
        /// North and south sit in the high nibble and east and west in the low one, so a corner is
        /// their OR: northeast 0x11 is 0x10 | 0x01.
        /// </summary>
        _sbd_ls_north = 0x10,
        _sbd_ls_south = 0x20,
        _sbd_ls_east = 1,
        _sbd_ls_west = 2,
        _sbd_ls_northeast = 0x11,
        _sbd_ls_northwest = 0x12,
        _sbd_ls_southeast = 0x21,
        _sbd_ls_southwest = 0x22
    }

    [Guid("39A38527-65FB-4E5C-BF1C-11EDC7F49A13")]
    public enum PanelStyle
    {
        _sbd_ps_Normal,
        _sbd_ps_RolledUp,
        _sbd_ps_Hidden
    }

    [Guid("94525DC8-6338-4C49-8D2F-F780E615D549")]
    public enum Pattern
    {
        /// <summary>
        /// Numbering starts at 1, so no member has the value 0.
        /// </summary>
        _sbd_p_none = 1,
        _sbd_p_Solid = 2,
        _sbd_p_LongDash = 3,
        _sbd_p_Dotted = 4,
        _sbd_p_ShortDash = 5,
        _sbd_p_LslDash = 6,
        _sbd_p_DashDot = 7
    }

    [Guid("203A8439-AFE6-4742-A495-9AF9A8A60121")]
    public enum RotationType
    {
        /// <summary>
        /// Starts at 1 and counts up, so _sbd_rt_ninety is 2 and _sbd_rt_twohundredseventy is 3.
        /// </summary>
        _sbd_rt_none = 1,
        _sbd_rt_ninety,
        _sbd_rt_twohundredseventy
    }

    [Guid("D390FEAB-AFD9-477F-B9C1-5D19D1A6CF97")]
    public enum SymbolStyle
    {
        /// <summary>
        /// Starts at 1 and counts up, so _sbd_ss_OpenInvertTri is 16.
        /// </summary>
        _sbd_ss_none = 1,
        _sbd_ss_Dot,
        _sbd_ss_Box,
        _sbd_ss_Tri,
        _sbd_ss_Diamond,
        _sbd_ss_Star,
        _sbd_ss_VertLine,
        _sbd_ss_HorizLine,
        _sbd_ss_Cross,
        _sbd_ss_Circle,
        _sbd_ss_Square,
        _sbd_ss_InvertTri,
        _sbd_ss_DiagCross,
        _sbd_ss_OpenTri,
        _sbd_ss_OpenDiamond,
        _sbd_ss_OpenInvertTri
    }

    [Guid("B1C58CD3-6583-4FCF-B0E4-EC1C415C61CC")]
    public enum TableAlignment
    {
        _sbd_tal_Left,
        _sbd_tal_Centre,
        _sbd_tal_Right
    }

    [Guid("55C628E0-32A3-4A28-9BCC-AF4CE6BC2C07")]
    public enum TableFormatFlags
    {
        /// <summary>
        /// Each value is a separate bit, so several can be combined: NegativeInBrackets with
        /// ShowTotal gives 1 | 0x10 = 0x11.
        /// </summary>
        _sbd_tff_NegativeInBrackets = 1,
        _sbd_tff_Hyperlink = 2,
        _sbd_tff_DateOnly = 4,
        _sbd_tff_TimeOnly = 8,
        _sbd_tff_ShowTotal = 0x10,
        _sbd_tff_NegativeInColor = 0x20
    }
}
