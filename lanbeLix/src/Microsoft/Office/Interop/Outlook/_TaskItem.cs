/*
 * Embedded COM interface for an Outlook task item. It exposes Save plus subject, reminder and
 * start-date properties. Each call is routed to Outlook by its DispId, so those ids must match
 * Outlook's type library. Property changes are normally followed by Save to keep them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    [Guid("00063035-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    [ComImport]
    public interface _TaskItem
    {
        #region Methods

        /// <summary>
        /// Commits the item's current property values in Outlook, so it should be called after the
        /// setters below.
        /// </summary>
        [DispId(61512)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Save();

        #endregion

        #region Properties

        /// <summary>
        /// Subject is marshalled as a COM BSTR in both directions. The getter and the setter share
        /// dispatch id 55.
        /// </summary>
        [DispId(55)]
        string Subject { [DispId(55), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(55), MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// ReminderTime is usually set together with ReminderSet below, which switches the reminder
        /// on or off.
        /// </summary>
        [DispId(34050)]
        DateTime ReminderTime { [DispId(34050), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(34050), MethodImpl(MethodImplOptions.InternalCall)] [param: In]set; }

        [DispId(34051)]
        bool ReminderSet { [DispId(34051), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(34051), MethodImpl(MethodImplOptions.InternalCall)] [param: In]set; }

        [DispId(33028)]
        DateTime StartDate { [DispId(33028), MethodImpl(MethodImplOptions.InternalCall)] get; [DispId(33028), MethodImpl(MethodImplOptions.InternalCall)] [param: In]set; }

        #endregion
    }
}
