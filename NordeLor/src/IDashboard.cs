/*
 * Declares the COM dual interface that managed code uses to drive a dashboard object. It reads the
 * object's name and window handle, attaches an application and a page, refreshes the page, and
 * creates headlines from a cached data reader. Members map to native vtable slots in declaration
 * order and to IDispatch by DispId, so both must match the type library.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NordeLor
{
    [ComImport]
    [Guid("C504748D-1536-4964-9567-5DEE28FB8403")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Name")]
    public interface IDashboard : ISBDControl
    {
        [DispId(0)]
        string Name { [DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1)]
        [ComAliasName("CalbeTroPlatformUIInterfaces.wireHWND")]
        IntPtr hWnd { [DispId(1)] [return: ComAliasName("CalbeTroPlatformUIInterfaces.wireHWND")] get; }

        CalbeTroPlatformInterfaces.ISBDApplication Application { [DispId(101)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(101)] [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }

        /// <summary>
        /// let_Application shares DispId 101 with Application, so late binding resolves both to one
        /// dispatch member, while its vtable slot follows the property accessors.
        /// </summary>
        [SpecialName]
        [DispId(101)]
        void let_Application([In][MarshalAs(UnmanagedType.Interface)] CalbeTroPlatformInterfaces.ISBDApplication pVal);

        IDashboardPage Page { [DispId(102)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(102)] [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }

        [SpecialName]
        [DispId(102)]
        void let_Page([In][MarshalAs(UnmanagedType.Interface)] IDashboardPage pVal);

        [DispId(103)]
        void RefreshPage();
        
        [DispId(104)]
        void CreateHeadline([In][MarshalAs(UnmanagedType.BStr)] string Title, [In][MarshalAs(UnmanagedType.Interface)] CalbeTroDatasource.CCachedDataReader DataSource, [In][MarshalAs(UnmanagedType.Interface)] ref CHeadline Headline);
    }
}
