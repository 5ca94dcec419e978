using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace NordeLor
{
    ///! This module regroups the implementation of the Workflow element to the Genesis industrial visualisation framework.
    /*! For an overview including UML class diagram, \ref SBD_Implementation_Visu */

    /// <summary>
    /// Sink receiving the IWorkflow events from the COM connection point
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IWorkflowEvents_SinkHelper : _IWorkflowEvents
    {
        /// <summary>
        /// Handler called when InfoImageClick occurs
        /// </summary>
        public _IWorkflowEvents_InfoImageClickEventHandler m_InfoImageClickDelegate;

        /// <summary>
        /// Cookie returned by the connection point when the sink was advised
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Sinks are built only inside this assembly. The event provider creates one per subscribed
        /// handler.
        /// </summary>
        internal _IWorkflowEvents_SinkHelper()
        {
            // The cookie stays 0 until Advise hands back the real one.
            m_dwCookie = 0;
            m_InfoImageClickDelegate = null;
        }

        /// <summary>
        /// Forwards the InfoImageClick event to the subscribed handler
        /// </summary>
        /// <param name="item">The CItem where InfoImageClick occurs</param>
        public void InfoImageClick(CItem item)
        {
            // When no handler is set, the event from the COM object is dropped without error.
            if (m_InfoImageClickDelegate != null)
            {
                // An exception thrown by the handler goes back to the COM source as a failure
                // HRESULT.
                m_InfoImageClickDelegate(item);
            }
        }
    }

    /// <summary>
    /// Connects .NET subscribers to the IWorkflow events of a COM object
    /// </summary>
    internal sealed class _IWorkflowEvents_EventProvider : _IWorkflowEvents_Event
    {
        /// <summary>
        /// This is weak, so subscribing does not keep the workflow COM object alive.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        public _IWorkflowEvents_EventProvider(object container)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, false);
        }

        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            Guid eventsInterfaceId = new Guid("283D7731-66D2-446C-9845-EA047F36C521");
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref eventsInterfaceId, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Occurs when the info image of an item is clicked
        /// </summary>
        public event _IWorkflowEvents_InfoImageClickEventHandler InfoImageClick
        {
            add
            {
                // Add and remove lock the same object, so Init, Advise and the list change
                // together between threads.
                lock (this)
                {
                    // This covers the first subscription, and the first one after the last handler
                    // was removed, because removal nulls the connection point.
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    // Each handler gets its own sink and its own Advise, so a delegate added twice
                    // holds two connections.
                    _IWorkflowEvents_SinkHelper sinkHelper = new _IWorkflowEvents_SinkHelper();
                    int cookie = 0;
                    // If Advise throws, the sink is never stored and the handler stays
                    // unsubscribed.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    // The handler is set after Advise, so an event raised in between sees null and
                    // is skipped.
                    sinkHelper.m_InfoImageClickDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    // Removing before any add, or after the last remove, does nothing.
                    if (m_aEventSinkHelpers != null)
                    {
                        int count = m_aEventSinkHelpers.Count;
                        // count is read once. The loop breaks right after RemoveAt, so the
                        // shrunken list is never indexed past its end.
                        for (int index = 0; index < count; index++)
                        {
                            _IWorkflowEvents_SinkHelper sinkHelper = (_IWorkflowEvents_SinkHelper)m_aEventSinkHelpers[index];
                            // Only the first sink whose handler equals value is removed. A handler
                            // that was never added is ignored.
                            if (sinkHelper.m_InfoImageClickDelegate != null && sinkHelper.m_InfoImageClickDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                // Unadvise uses the cookie that Advise returned for this sink.
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // count was taken before RemoveAt, so 1 means none remain, for
                                // example 1 sink dropping to 0. The next add then runs Init again.
                                if (count <= 1)
                                {
                                    // This releases the runtime wrapper for the connection point
                                    // now instead of waiting for garbage collection.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }
    }
}
