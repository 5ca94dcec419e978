using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace NordeLor
{
    ///! This module regroups the implementation of the IDashboard class for Genesis industrial visualisation.
    /*! For an overview including UML class diagram, \ref SBD_Implementation_Visu */

    /// <summary>
    /// Class includes the callbacks for IDashboard
    /// </summary>
    [ComImport]
    [Guid("E8464E55-6C31-4CF9-AD9A-A002C38E12D0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CDashboardCallbackClass : IDashboardCallback, CDashboardCallback
    {
        /// <summary>
        /// A callback to request the refresh of data on the dashboard
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void Refresh();

        /// <summary>
        /// A callback to request a drill down action
        /// </summary>
        /// <param name="PageItem">The Item on the page where to the drill down should operate</param>
        /// <param name="DataIndex">The index of the line in the dataset controling the drill down of the page item</param>
        /// <param name="ControlArea">The Control Area where this Page item is displayed</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void DrillDown([In] int PageItem, [In] int DataIndex, [In, MarshalAs(UnmanagedType.Struct)] object ControlArea);
        /// <summary>
        /// A callback to request the appearance of the RelatedLinks1 control
        /// </summary>
        /// <param name="PageItem">The Item on the page where the RelatedLinks1 control should appear</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void RelatedLink1([In] int PageItem);
        /// <summary>
        /// A callback to request the appearance of the RelatedLinks2 control
        /// </summary>
        /// <param name="PageItem">The Item on the page where the RelatedLinks2 control should appear</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void RelatedLink2([In] int PageItem);
        /// <summary>
        /// A callback to request the appearance of the Print dialog box
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void Print();
        /// <summary>
        /// A callback to notify the starting of a Print request
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void StartingPrint();
        /// <summary>
        /// A callback to notify the termination of a Print request
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void FinishedPrint();
        /// <summary>
        /// A callback to request the change of the mouse cursor
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void Cursor();
    }

    /// <summary>
    /// Sink receiving the IDashboard events from the COM connection point
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IDashboardEvents_SinkHelper : _IDashboardEvents
    {
        /// <summary>
        /// Cookie returned by the connection point when the sink was advised
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The cookie starts at 0 and must hold the value returned by Advise. Unadvise needs that
        /// exact value.
        /// </summary>
        internal _IDashboardEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }

    /// <summary>
    /// Connects .NET subscribers to the IDashboard events of a COM object
    /// </summary>
    internal sealed class _IDashboardEvents_EventProvider : _IDashboardEvents_Event
    {
        /// <summary>
        /// This is a short weak reference, so the provider never keeps the COM object alive. Once
        /// it is collected, Target is null and Init cannot find a connection point.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// This list is created by Init together with the connection point, and both stay null
        /// until then.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// This is set only from FindConnectionPoint in Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// The container must implement IConnectionPointContainer, otherwise the cast throws
        /// InvalidCastException here rather than later.
        /// </summary>
        public _IDashboardEvents_EventProvider(object container)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, false);
        }

        /// <summary>
        /// Looks up the connection point for the dashboard events interface and starts an empty
        /// sink list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            // This IID must match the events interface the COM object exposes. If it does not,
            // FindConnectionPoint returns CONNECT_E_NOCONNECTION, which surfaces as a
            // COMException.
            Guid eventsInterfaceId = new Guid("5DD9D27E-F260-40FF-84F4-ADAF56F1A0A1");
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref eventsInterfaceId, out connectionPoint);
            // This is assigned only after the lookup returns, so a failed lookup leaves the
            // provider uninitialised.
            m_ConnectionPoint = connectionPoint;
            // A fresh list each time, so sinks tied to an earlier connection point are never kept.
            m_aEventSinkHelpers = new ArrayList();
        }
    }
}
