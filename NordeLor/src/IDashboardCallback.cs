/*
 * Declares the dual COM interface whose methods the dashboard side calls back into: refresh,
 * drill-down, two related links, print with its start and finish, and cursor.
 */
using System;
using System.Runtime.InteropServices;

namespace NordeLor
{
    [ComImport]
    [Guid("EB9AD438-348E-45E1-9991-ECC51EFDE9A8")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDashboardCallback
    {
        [DispId(1)]
        void Refresh();
        /// <summary>
        /// ControlArea is marshalled as a VARIANT, so any variant-compatible value can arrive in
        /// it.
        /// </summary>
        [DispId(2)]
        void DrillDown([In] Int32 PageItem, [In] Int32 DataIndex, [In] [MarshalAs(UnmanagedType.Struct)] object ControlArea);

        [DispId(3)]
        void RelatedLink1([In] Int32 PageItem);

        [DispId(4)]
        void RelatedLink2([In] Int32 PageItem);

        [DispId(5)]
        void Print();

        [DispId(7)]
        void StartingPrint();

        [DispId(8)]
        void FinishedPrint();

        [DispId(9)]
        void Cursor();
    }

}
