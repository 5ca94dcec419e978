/*
 * Declares the dual COM interface IDashboardPage3 for a dashboard page, which exposes panels, data
 * readers, data sources, a column and row count, a print orientation and rendering. Early-bound
 * calls reach members by their order of declaration, so this sequence must stay as it is.
 */
using System;
using System.Runtime.InteropServices;

namespace NordeLor
{
    /// <summary>
    /// Redeclares every IDashboardPage2 member in order, so that this interface's vtable repeats
    /// the base slots.
    /// </summary>
    [ComImport]
    [Guid("5ECE58E9-2D4A-4142-A0E4-02DB704D4AEE")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDashboardPage3 : IDashboardPage2
    {
        [DispId(1)]
        new CPanels Panels { [DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(2)]
        new CDataReaders DataReaders { [DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        new string Render();

        /// <summary>
        /// Takes an IDataReader and returns a CCachedDataReader, the same type that CreateHeadline
        /// on IDashboard4 takes as its DataSource.
        /// </summary>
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
        /// DispId 9 is skipped here. Late-bound ids need not be contiguous, and only the order of
        /// declaration governs early-bound slots.
        /// </summary>
        [DispId(10)]
        new bool PrintLandscape { [DispId(10)] get; [DispId(10)] [param: In] set; }
    }
}
