using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NordeLor
{
    /// <summary>
    /// Name, hWnd, Application, Page and Locale are not redeclared here. These slots therefore come
    /// from IDashboard3 only through C# inheritance, and the member order below decides this
    /// interface's own slot layout.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Name")]
    [Guid("7F138416-0E10-4D84-9A22-706CB8216116")]
    public interface IDashboard4 : IDashboard3
    {
        [SpecialName]
        [DispId(101)]
        new void let_Application([In][MarshalAs(UnmanagedType.Interface)] CalbeTroPlatformInterfaces.ISBDApplication pVal);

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
        /// Same arguments as CreateHeadline, but the ref parameter is typed IHeadline2 and uses
        /// DispId 400.
        /// </summary>
        [DispId(400)]
        void CreateHeadline2([In][MarshalAs(UnmanagedType.BStr)] string Title, [In][MarshalAs(UnmanagedType.Interface)] CalbeTroDatasource.CCachedDataReader DataSource, [In][MarshalAs(UnmanagedType.Interface)] ref IHeadline2 Headline);
    }

}
