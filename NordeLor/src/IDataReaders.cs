/*
 * Declares the dual COM interface for a reader collection that accepts cached data readers, such
 * as those returned by IDashboardPage.AddDataReader, and exposes Refresh.
 */
using System;
using System.Runtime.InteropServices;
using CalbeTroDatasource;

namespace NordeLor
{
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [Guid("05B62F13-AF71-46E3-B9A0-5C0AB45D26E5")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDataReaders
    {
        [DispId(2)]
        void Add([In][MarshalAs(UnmanagedType.Interface)] CalbeTroDatasource.CCachedDataReader DataReader);

        [DispId(3)]
        void Refresh();
    }
}
