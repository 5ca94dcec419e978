/*
 * Declares .NET wrappers for COM classes of a dashboard component: the dashboard, its page, and
 * collections of data readers and data sources. Every member is an extern InternalCall stub, so
 * the runtime forwards each call through COM to the native object and converts strings to and from
 * BSTR and objects to and from interface pointers. Each class implements the same members
 * explicitly once per interface version, so a caller holding an older interface still reaches the
 * same native object. The types connect through their signatures: a page's AddDataReader returns a
 * CCachedDataReader, which CreateHeadline and CDataReadersClass.Add accept, and a page is attached
 * to a dashboard through Page or let_Page.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using NordeLor;
using System.Runtime.CompilerServices;

namespace NordeLor
{
    /// <summary>
    /// Creating this class with new asks COM for the object registered under this Guid. FCanCreate
    /// marks the class as creatable, and ClassInterfaceType.None means no class interface is
    /// generated, so the listed interfaces are its only contracts. ComSourceInterfaces takes a
    /// null-separated list of event interfaces, which is why its string ends in null characters.
    /// DefaultMember makes Name the default member for reflection and late-bound callers.
    /// </summary>
    [ComImport]
    [ComSourceInterfaces("NordeLor._IDashboardEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("Name")]
    [Guid("4297BC4C-3422-4B6E-85E1-DAFD4CE5D24A")]
    public class CDashboardClass : IDashboard4, CDashboard, _IDashboardEvents_Event, IDashboard3, IDashboard2, IDashboard
    {
        /// <summary>
        /// The argument is marshaled as an interface pointer. DispId 101 is the number late-bound
        /// callers pass through IDispatch to reach this member, and SpecialName marks it as an
        /// accessor-style member rather than an ordinary method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(101)]
        public virtual extern void let_Application([In, MarshalAs(UnmanagedType.Interface)] CalbeTroPlatformInterfaces.ISBDApplication pVal);

        /// <summary>
        /// Follows the same pattern for the page: any object implementing IDashboardPage, such as a
        /// CDashboardPageClass instance, can be passed and crosses as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(102)]
        public virtual extern void let_Page([In, MarshalAs(UnmanagedType.Interface)] IDashboardPage pVal);

        /// <summary>
        /// The native object does the whole refresh. A failing HRESULT from this or any other
        /// member here reaches managed code as an exception, because none of them use PreserveSig.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(103)]
        public virtual extern void RefreshPage();

        /// <summary>
        /// Title crosses as a BSTR and DataSource as an interface pointer. A CCachedDataReader
        /// returned by CDashboardPageClass.AddDataReader fits the DataSource parameter, and
        /// Headline is passed by reference as CHeadline.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(104)]
        public virtual extern void CreateHeadline([In, MarshalAs(UnmanagedType.BStr)] string Title, [In, MarshalAs(UnmanagedType.Interface)] CalbeTroDatasource.CCachedDataReader DataSource, [In, MarshalAs(UnmanagedType.Interface)] ref CHeadline Headline);

        /// <summary>
        /// Takes no arguments and returns nothing, so any output or failure is visible only through
        /// the native side or an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(200)]
        public virtual extern void Print();

        /// <summary>
        /// Takes the same inputs as CreateHeadline but types Headline as IHeadline2. No explicit
        /// implementation for IDashboard, IDashboard2 or IDashboard3 in this class carries it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(400)]
        public virtual extern void CreateHeadline2([In, MarshalAs(UnmanagedType.BStr)] string Title, [In, MarshalAs(UnmanagedType.Interface)] CalbeTroDatasource.CCachedDataReader DataSource, [In, MarshalAs(UnmanagedType.Interface)] ref IHeadline2 Headline);

        /// <summary>
        /// The explicit implementations start here and are reachable only through a cast to the
        /// named interface. Name is read-only and comes back as a BSTR that the marshaler turns
        /// into a managed string.
        /// </summary>
        extern string IDashboard4.Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Returns a native window handle as a plain IntPtr. ComAliasName keeps the type library's
        /// name for the handle type, so tools can tell it apart from an ordinary integer.
        /// </summary>
        [ComAliasName("CalbeTroPlatformUIInterfaces.wireHWND")]
        extern IntPtr IDashboard4.hWnd
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("CalbeTroPlatformUIInterfaces.wireHWND")]
            get;
        }

        /// <summary>
        /// Unlike let_Application, this is a normal property with both a getter and a setter, and
        /// both directions carry an interface pointer.
        /// </summary>
        extern CalbeTroPlatformInterfaces.ISBDApplication IDashboard4.Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// The page is read and written as an IDashboardPage interface pointer. The same assignment
        /// is also available through let_Page.
        /// </summary>
        extern IDashboardPage IDashboard4.Page
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// This is an unsigned 32-bit value with no managed check, so whatever the caller sets goes
        /// to the native object unchanged.
        /// </summary>
        extern uint IDashboard4.Locale
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// The IDashboard3 block repeats the members above because each interface has its own
        /// slots, and each explicit implementation binds one slot to the same native object.
        /// </summary>
        extern string IDashboard3.Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [ComAliasName("CalbeTroPlatformUIInterfaces.wireHWND")]
        extern IntPtr IDashboard3.hWnd
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("CalbeTroPlatformUIInterfaces.wireHWND")]
            get;
        }

        extern CalbeTroPlatformInterfaces.ISBDApplication IDashboard3.Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Reachable only after casting to IDashboard3. It takes the same interface-pointer
        /// argument as the public let_Application.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        extern void IDashboard3.let_Application([In, MarshalAs(UnmanagedType.Interface)] CalbeTroPlatformInterfaces.ISBDApplication pVal);

        extern IDashboardPage IDashboard3.Page
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Reachable only after casting to IDashboard3. It marshals the page the same way as the
        /// public let_Page.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        extern void IDashboard3.let_Page([In, MarshalAs(UnmanagedType.Interface)] IDashboardPage pVal);

        /// <summary>
        /// Takes no arguments. This is the IDashboard3 slot for the refresh that the public
        /// RefreshPage exposes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDashboard3.RefreshPage();

        /// <summary>
        /// Keeps the CHeadline by-reference form of CreateHeadline, not the IHeadline2 form.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDashboard3.CreateHeadline([In, MarshalAs(UnmanagedType.BStr)] string Title, [In, MarshalAs(UnmanagedType.Interface)] CalbeTroDatasource.CCachedDataReader DataSource, [In, MarshalAs(UnmanagedType.Interface)] ref CHeadline Headline);

        /// <summary>
        /// This is the IDashboard3 slot for Print, with no DispId of its own here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDashboard3.Print();

        /// <summary>
        /// Locale appears only on IDashboard3 and IDashboard4. The older IDashboard2 and IDashboard
        /// interfaces have no Locale member, so callers must cast to IDashboard3 or IDashboard4 to
        /// set it.
        /// </summary>
        extern uint IDashboard3.Locale
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// The IDashboard2 block has the same shape as the IDashboard3 block, except that it has no
        /// Locale member.
        /// </summary>
        extern string IDashboard2.Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [ComAliasName("CalbeTroPlatformUIInterfaces.wireHWND")]
        extern IntPtr IDashboard2.hWnd
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("CalbeTroPlatformUIInterfaces.wireHWND")]
            get;
        }

        extern CalbeTroPlatformInterfaces.ISBDApplication IDashboard2.Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Reachable only through an IDashboard2 reference, and it marshals the application as an
        /// interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        extern void IDashboard2.let_Application([In, MarshalAs(UnmanagedType.Interface)] CalbeTroPlatformInterfaces.ISBDApplication pVal);

        extern IDashboardPage IDashboard2.Page
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Reachable only through an IDashboard2 reference, and it takes the page as an interface
        /// pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        extern void IDashboard2.let_Page([In, MarshalAs(UnmanagedType.Interface)] IDashboardPage pVal);

        /// <summary>
        /// This is the IDashboard2 slot for refreshing the page.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDashboard2.RefreshPage();

        /// <summary>
        /// This is the IDashboard2 slot for CreateHeadline, with the same marshaling as the public
        /// method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDashboard2.CreateHeadline([In, MarshalAs(UnmanagedType.BStr)] string Title, [In, MarshalAs(UnmanagedType.Interface)] CalbeTroDatasource.CCachedDataReader DataSource, [In, MarshalAs(UnmanagedType.Interface)] ref CHeadline Headline);

        /// <summary>
        /// This is the IDashboard2 slot for Print.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDashboard2.Print();

        /// <summary>
        /// The IDashboard block covers Name, hWnd, Application, Page, let_Application, let_Page,
        /// RefreshPage and CreateHeadline.
        /// </summary>
        extern string IDashboard.Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [ComAliasName("CalbeTroPlatformUIInterfaces.wireHWND")]
        extern IntPtr IDashboard.hWnd
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: ComAliasName("CalbeTroPlatformUIInterfaces.wireHWND")]
            get;
        }

        extern CalbeTroPlatformInterfaces.ISBDApplication IDashboard.Application
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Reachable only through an IDashboard reference, and it marshals the application as an
        /// interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        extern void IDashboard.let_Application([In, MarshalAs(UnmanagedType.Interface)] CalbeTroPlatformInterfaces.ISBDApplication pVal);

        extern IDashboardPage IDashboard.Page
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Reachable only through an IDashboard reference, and it takes the page as an interface
        /// pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        extern void IDashboard.let_Page([In, MarshalAs(UnmanagedType.Interface)] IDashboardPage pVal);

        /// <summary>
        /// This is the IDashboard slot for refreshing the page.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDashboard.RefreshPage();

        /// <summary>
        /// This is the IDashboard slot for CreateHeadline: Title as a BSTR, DataSource as an
        /// interface pointer, and Headline by reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDashboard.CreateHeadline([In, MarshalAs(UnmanagedType.BStr)] string Title, [In, MarshalAs(UnmanagedType.Interface)] CalbeTroDatasource.CCachedDataReader DataSource, [In, MarshalAs(UnmanagedType.Interface)] ref CHeadline Headline);
    }

    /// <summary>
    /// Page object wrapper. New dashboard pages are created here and assigned through Page or
    /// let_Page. PrintLandscape exists only on IDashboardPage2 and IDashboardPage3.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("31588D55-C1BA-4750-9BFC-B7D1A46BEFD9")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CDashboardPageClass : IDashboardPage3, CDashboardPage, IDashboardPage2, IDashboardPage
    {
        /// <summary>
        /// The native object renders the page, and the result comes back as a BSTR that is
        /// converted to a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Render();

        /// <summary>
        /// Takes an IDataReader and returns a CCachedDataReader, which is the type that
        /// CreateHeadline, CreateHeadline2 and CDataReadersClass.Add accept. The result comes back
        /// as an interface pointer wrapped by the runtime.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CalbeTroDatasource.CCachedDataReader AddDataReader([In, MarshalAs(UnmanagedType.Interface)] CalbeTroDatasource.IDataReader DataReader);

        /// <summary>
        /// Takes no arguments, and the native object does all the work.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void Refresh();

        /// <summary>
        /// This getter is read-only. The returned collection comes back as an interface pointer
        /// typed CPanels.
        /// </summary>
        extern CPanels IDashboardPage3.Panels
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// This getter is read-only and returns the page's data-reader collection typed
        /// CDataReaders, which CDataReadersClass implements.
        /// </summary>
        extern CDataReaders IDashboardPage3.DataReaders
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Columns and Rows are plain ints with no managed validation, so zero or negative values
        /// reach the native object unchanged.
        /// </summary>
        extern int IDashboardPage3.Columns
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern int IDashboardPage3.Rows
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// This getter is read-only and returns CDataSources, which CDataSourcesClass implements.
        /// </summary>
        extern CDataSources IDashboardPage3.DataSources
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// There is no MarshalAs on this bool, so it uses the default COM interop conversion to
        /// VARIANT_BOOL.
        /// </summary>
        extern bool IDashboardPage3.PrintLandscape
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// The IDashboardPage2 block repeats the members of IDashboardPage3, with each explicit
        /// slot bound to the same native page.
        /// </summary>
        extern CPanels IDashboardPage2.Panels
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern CDataReaders IDashboardPage2.DataReaders
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Reachable only through an IDashboardPage2 reference, and it returns the rendering as a
        /// BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string IDashboardPage2.Render();

        /// <summary>
        /// Reachable only through an IDashboardPage2 reference, and it returns the same
        /// CCachedDataReader type as the public AddDataReader.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern CalbeTroDatasource.CCachedDataReader IDashboardPage2.AddDataReader([In, MarshalAs(UnmanagedType.Interface)] CalbeTroDatasource.IDataReader DataReader);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDashboardPage2.Refresh();

        extern int IDashboardPage2.Columns
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern int IDashboardPage2.Rows
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern CDataSources IDashboardPage2.DataSources
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// PrintLandscape is declared on IDashboardPage2 and IDashboardPage3, not on IDashboardPage.
        /// </summary>
        extern bool IDashboardPage2.PrintLandscape
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// The IDashboardPage block has the same members as IDashboardPage2, except that it has no
        /// PrintLandscape member.
        /// </summary>
        extern CPanels IDashboardPage.Panels
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern CDataReaders IDashboardPage.DataReaders
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Reachable only through an IDashboardPage reference, and it returns the rendering as a
        /// BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string IDashboardPage.Render();

        /// <summary>
        /// Reachable only through an IDashboardPage reference, and it takes and returns interface
        /// pointers like the public AddDataReader.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern CalbeTroDatasource.CCachedDataReader IDashboardPage.AddDataReader([In, MarshalAs(UnmanagedType.Interface)] CalbeTroDatasource.IDataReader DataReader);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IDashboardPage.Refresh();

        /// <summary>
        /// Reachable only through an IDashboardPage reference. The value is passed through
        /// unchanged, like the IDashboardPage3 form.
        /// </summary>
        extern int IDashboardPage.Columns
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern int IDashboardPage.Rows
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern CDataSources IDashboardPage.DataSources
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// This creatable collection class uses the same COM class pattern as the dashboard: new asks
    /// COM for this Guid, and only IDataReaders and CDataReaders are exposed.
    /// </summary>
    [ComImport]
    [Guid("3A4B9190-3069-4F40-8D5C-1C78E500D7C2")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CDataReadersClass : IDataReaders, CDataReaders
    {
        /// <summary>
        /// Takes a CCachedDataReader as an interface pointer, for example one returned by
        /// CDashboardPageClass.AddDataReader.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] CalbeTroDatasource.CCachedDataReader DataReader);

        /// <summary>
        /// Takes no arguments, and the native collection decides what refreshing its readers does.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void Refresh();
    }

    /// <summary>
    /// This creatable collection class exposes only IDataSources and CDataSources.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("079E3879-1F7D-4B93-A390-64C02F374872")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CDataSourcesClass : IDataSources, CDataSources
    {
        /// <summary>
        /// Takes an IDataSource interface pointer; the parameter name stands as declared.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] CalbeTroDatasource.IDataSource DataReader);

        /// <summary>
        /// Open and Close take no arguments and return nothing, so any failure shows up only as an
        /// exception from the failing HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void Open();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void Close();
    }
}
