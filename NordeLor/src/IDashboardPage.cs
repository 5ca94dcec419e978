/*
 * Declares the dual COM interface for one dashboard page. It covers the page's panel, reader and
 * data source collections, its column and row counts, rendering to a BSTR, refreshing, and
 * registering data readers.
 */
using System;
using System.Runtime.InteropServices;

namespace NordeLor
{
    [ComImport]
    [Guid("3B3DFD7D-65A8-4BFE-8A49-C1F90272A8BA")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDashboardPage
    {
        [DispId(1)]
        CPanels Panels { [DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(2)]
        CDataReaders DataReaders { [DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Render();

        /// <summary>
        /// Takes a plain IDataReader and returns a CCachedDataReader, the type that
        /// IDashboard.CreateHeadline and IDataReaders.Add accept.
        /// </summary>
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CalbeTroDatasource.CCachedDataReader AddDataReader([In][MarshalAs(UnmanagedType.Interface)] CalbeTroDatasource.IDataReader DataReader);

        [DispId(5)]
        void Refresh();

        [DispId(6)]
        Int32 Columns { [DispId(6)] get; [DispId(6)] [param: In] set; }

        [DispId(7)]
        Int32 Rows { [DispId(7)] get; [DispId(7)] [param: In] set; }

        [DispId(8)]
        CDataSources DataSources { [DispId(8)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

}
