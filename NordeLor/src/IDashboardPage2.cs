/*
 * Extends the page interface with a PrintLandscape flag under DispId 10. Each IDashboardPage
 * member is repeated with new in the same order so the inherited vtable slots stay aligned, and
 * PrintLandscape follows them. Changing that order would make native calls land on the wrong
 * method.
 */
using System;
using System.Runtime.InteropServices;

namespace NordeLor
{
    [ComImport]
    [Guid("BD7A569F-3061-4B56-A0E1-05C1439BA529")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDashboardPage2 : IDashboardPage
    {
        [DispId(1)]
        new CPanels Panels { [DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(2)]
        new CDataReaders DataReaders { [DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string Render();

        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        new CalbeTroDatasource.CCachedDataReader AddDataReader([In][MarshalAs(UnmanagedType.Interface)] CalbeTroDatasource.IDataReader DataReader);

        [DispId(5)]
        new void Refresh();

        [DispId(6)]
        new Int32 Columns { [DispId(6)] get; [DispId(6)] [param: In] set; }

        [DispId(7)]
        new Int32 Rows { [DispId(7)] get; [DispId(7)] [param: In] set; }

        [DispId(8)]
        new CDataSources DataSources { [DispId(8)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// With no MarshalAs, this bool crosses COM as a VARIANT_BOOL, and both of its accessors
        /// use DispId 10.
        /// </summary>
        [DispId(10)]
        bool PrintLandscape { [DispId(10)] get; [DispId(10)] [param: In] set; }
    }

}
