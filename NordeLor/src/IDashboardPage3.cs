using System;
using System.Runtime.InteropServices;

namespace NordeLor
{
    /// <summary>
    /// Redeclares only Render, AddDataReader and Refresh. Their slots in this interface follow
    /// IDashboardPage2's, and the members inherited through C# are not repeated.
    /// </summary>
    [ComImport]
    [Guid("5ECE58E9-2D4A-4142-A0E4-02DB704D4AEE")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDashboardPage3 : IDashboardPage2
    {
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string Render();

        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new CalbeTroDatasource.CCachedDataReader AddDataReader([In][MarshalAs(UnmanagedType.Interface)] CalbeTroDatasource.IDataReader DataReader);
        
        [DispId(5)]
        new void Refresh();
    }
}
