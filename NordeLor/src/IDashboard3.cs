/*
 * Adds a Locale property under DispId 300 on top of IDashboard2. Like IDashboard2, it repeats
 * every inherited member with new in the base order so the native vtable layout lines up. Locale's
 * getter and setter come after Print.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NordeLor
{
    [ComImport]
    [Guid("61A27AD8-792A-42B1-A296-D8B58203E144")]
    [DefaultMember("Name")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDashboard3 : IDashboard2
    {
        [DispId(0)]
        new string Name { [DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// hWnd keeps the wireHWND alias from the type library but is surfaced to managed code as
        /// an IntPtr.
        /// </summary>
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

        [DispId(200)]
        new void Print();

        /// <summary>
        /// Locale is read and written as an unsigned 32-bit value, and setting it goes through the
        /// same DispId 300 as reading it.
        /// </summary>
        [DispId(300)]
        uint Locale { [DispId(300)] get; [DispId(300)] [param: In] set; }
    }
}
