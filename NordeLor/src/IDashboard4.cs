/*
 * Declares the dual COM interface IDashboard4, which adds CreateHeadline2 to the IDashboard3
 * members. A ComImport interface maps its methods to vtable slots in declaration order, so each
 * base member is repeated here in the same sequence. Moving, removing or inserting one shifts
 * every later slot, and early-bound calls would then reach the wrong native method.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NordeLor
{
    /// <summary>
    /// Every IDashboard3 member is redeclared with new, in order, so that this interface's vtable
    /// repeats the base slots ahead of CreateHeadline2.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Name")]
    [Guid("7F138416-0E10-4D84-9A22-706CB8216116")]
    public interface IDashboard4 : IDashboard3
    {
        /// <summary>
        /// DispId 0 is the IDispatch default-value id and matches the DefaultMember attribute, so a
        /// late-bound call that names no member reads Name.
        /// </summary>
        [DispId(0)]
        new string Name { [DispId(0)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(1)]
        [ComAliasName("CalbeTroPlatformUIInterfaces.wireHWND")]
        new IntPtr hWnd { [DispId(1)] [return: ComAliasName("CalbeTroPlatformUIInterfaces.wireHWND")] get; }

        new CalbeTroPlatformInterfaces.ISBDApplication Application { [DispId(101)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(101)] [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }

        /// <summary>
        /// This method shares DispId 101 with the Application setter, but it is a separate method,
        /// so it takes its own vtable slot after the property accessors and must stay in this
        /// place.
        /// </summary>
        [SpecialName]
        [DispId(101)]
        new void let_Application([In][MarshalAs(UnmanagedType.Interface)] CalbeTroPlatformInterfaces.ISBDApplication pVal);

        new IDashboardPage Page { [DispId(102)] [return: MarshalAs(UnmanagedType.Interface)] get; [DispId(102)] [param: In] [param: MarshalAs(UnmanagedType.Interface)] set; }

        [SpecialName]
        [DispId(102)]
        new void let_Page([In][MarshalAs(UnmanagedType.Interface)] IDashboardPage pVal);

        [DispId(103)]
        new void RefreshPage();

        /// <summary>
        /// Headline is a ref interface pointer, so the callee can fill in or replace the object
        /// that the caller passes.
        /// </summary>
        [DispId(104)]
        new void CreateHeadline([In][MarshalAs(UnmanagedType.BStr)] string Title, [In][MarshalAs(UnmanagedType.Interface)] CalbeTroDatasource.CCachedDataReader DataSource, [In][MarshalAs(UnmanagedType.Interface)] ref CHeadline Headline);

        [DispId(200)]
        new void Print();

        [DispId(300)]
        new uint Locale { [DispId(300)] get; [DispId(300)] [param: In] set; }

        /// <summary>
        /// Same arguments as CreateHeadline, but the ref parameter is typed IHeadline2 and uses
        /// DispId 400.
        /// </summary>
        [DispId(400)]
        void CreateHeadline2([In][MarshalAs(UnmanagedType.BStr)] string Title, [In][MarshalAs(UnmanagedType.Interface)] CalbeTroDatasource.CCachedDataReader DataSource, [In][MarshalAs(UnmanagedType.Interface)] ref IHeadline2 Headline);
    }

}
