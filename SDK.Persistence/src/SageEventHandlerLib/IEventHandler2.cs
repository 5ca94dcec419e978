/*
 * Describes a COM event-handler interface to .NET, extending IEventHandler with two logging calls
 * and two dispatch properties; [TypeIdentifier] lets it be matched by type equivalence to other
 * declarations with the same GUID.
 */
using System;
using System.Runtime.InteropServices;

namespace SageEventHandlerLib
{
    [ComImport]
    [Guid("D33839AB-9860-4519-90FA-AA6BDB1D1CEE")]
    [TypeIdentifier]
    public interface IEventHandler2 : IEventHandler
    {
        /// <summary>
        /// The event ID is marshalled as a BSTR and eventData as a SAFEARRAY of VARIANTs.
        /// </summary>
        void Log([MarshalAs(UnmanagedType.BStr)] string eventID,
            [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)] System.Array eventData);

        void ViewLog(int parent, [MarshalAs(UnmanagedType.BStr)] string root,
            [MarshalAs(UnmanagedType.BStr)] string query,
            [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] System.Array columns);

    [DispId(101)]
        bool IsAuditLog
        {
            get;
            [param: In]
            set;
        }

    [DispId(102)]
        string Title
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }
}
