/*
 * Extends the dashboard COM interface with Print under DispId 200. Every IDashboard member is
 * redeclared with new, in the same order, because COM interop does not carry inherited members
 * into a derived interface's vtable. Dropping or reordering one would shift Print into the wrong
 * slot.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NordeLor
{
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("2E70306F-2862-431D-9B50-E70C2C1FDDA5")]
    [DefaultMember("Name")]
    public interface IDashboard2 : IDashboard
    {
        /// <summary>
        /// DispId 0 is the dispatch default value and matches DefaultMember, so a late-bound caller
        /// that reads the object itself gets Name.
        /// </summary>
        [DispId(0)]
        new string Name { [DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1)]
        [ComAliasName("CalbeTroPlatformUIInterfaces.wireHWND")]
        new IntPtr hWnd { [DispId(1)] [return: ComAliasName("CalbeTroPlatformUIInterfaces.wireHWND")] get; }

        new CalbeTroPlatformInterfaces.ISBDApplication Application { [DispId(101)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(101)] [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }

        [SpecialName]
        [DispId(101)]
        new void let_Application([In][MarshalAs(UnmanagedType.Interface)] CalbeTroPlatformInterfaces.ISBDApplication pVal);

        new IDashboardPage Page { [DispId(102)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(102)] [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }

        [SpecialName]
        [DispId(102)]
        new void let_Page([In][MarshalAs(UnmanagedType.Interface)] IDashboardPage pVal);

        [DispId(103)]
        new void RefreshPage();

        [DispId(104)]
        new void CreateHeadline([In][MarshalAs(UnmanagedType.BStr)] string Title, [In][MarshalAs(UnmanagedType.Interface)] CalbeTroDatasource.CCachedDataReader DataSource, [In][MarshalAs(UnmanagedType.Interface)] ref CHeadline Headline);

        /// <summary>
        /// Print is declared last, so it takes the slot after CreateHeadline, which is the first
        /// one beyond IDashboard's.
        /// </summary>
        [DispId(200)]
        void Print();
    }

}
