using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace NordeLor
{
    //! This module regroups the event plumbing of the RelatedLinks, Hyperlink and LinkPanel elements for Genesis industrial visualisation.

    /// <summary>
    /// Sink receiving the IRelatedLinks events from the COM connection point
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IRelatedLinksEvents_SinkHelper : _IRelatedLinksEvents
    {
        /// <summary>
        /// Cookie returned by the connection point when the sink was advised
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Unadvise needs the cookie that Advise returns, so it must replace this 0.
        /// </summary>
        internal _IRelatedLinksEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }

    /// <summary>
    /// Connects .NET subscribers to the IRelatedLinks events of a COM object
    /// </summary>
    internal sealed class _IRelatedLinksEvents_EventProvider : _IRelatedLinksEvents_Event
    {
        /// <summary>
        /// This is a short weak reference, so a live subscription does not keep the related-links
        /// COM object from being collected.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// This list is null until Init runs. It holds the sinks advised on the current connection
        /// point.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// The container is cast here, so an object without IConnectionPointContainer fails at
        /// construction.
        /// </summary>
        public _IRelatedLinksEvents_EventProvider(object container)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, false);
        }

        /// <summary>
        /// Finds the connection point for this events IID and resets the sink list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            // This IID must equal the events interface of the related-links object, otherwise
            // FindConnectionPoint throws a COMException.
            Guid eventsInterfaceId = new Guid("234193FB-8D39-4374-B2CF-CF05C682FCA3");
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref eventsInterfaceId, out connectionPoint);
            // This is stored only when the lookup succeeds.
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }
    }

    /// <summary>
    /// Sink receiving the IHyperlink events from the COM connection point
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IHyperlinkEvents_SinkHelper : _IHyperlinkEvents
    {
        /// <summary>
        /// Cookie returned by the connection point when the sink was advised
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The cookie is 0 until Advise returns the value later passed to Unadvise.
        /// </summary>
        internal _IHyperlinkEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }

    /// <summary>
    /// Connects .NET subscribers to the IHyperlink events of a COM object
    /// </summary>
    internal sealed class _IHyperlinkEvents_EventProvider : _IHyperlinkEvents_Event
    {
        /// <summary>
        /// This is weak, so the hyperlink COM object may be collected while this provider still
        /// exists. Init then has no target.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        public _IHyperlinkEvents_EventProvider(object container)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, false);
        }

        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            // This IID must equal the events interface of the hyperlink object, otherwise no
            // connection point is found and a COMException is thrown.
            Guid eventsInterfaceId = new Guid("0275690B-32A3-46AE-BAA6-444CA1617264");
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref eventsInterfaceId, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }
    }

    /// <summary>
    /// Sink receiving the ILinkPanel events from the COM connection point
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ILinkPanelEvents_SinkHelper : _ILinkPanelEvents
    {
        /// <summary>
        /// Cookie returned by the connection point when the sink was advised
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The cookie starts at 0 and is replaced by the Advise result.
        /// </summary>
        internal _ILinkPanelEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }

    /// <summary>
    /// Connects .NET subscribers to the ILinkPanel events of a COM object
    /// </summary>
    internal sealed class _ILinkPanelEvents_EventProvider : _ILinkPanelEvents_Event
    {
        /// <summary>
        /// This is weak, so the link panel is not kept alive by its event provider.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        public _ILinkPanelEvents_EventProvider(object container)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, false);
        }

        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            // This IID must equal the link panel's events interface. Each provider uses its own
            // IID, so they must not be swapped.
            Guid eventsInterfaceId = new Guid("8E5C476E-E72E-44B3-953C-72D66B0C5785");
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref eventsInterfaceId, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }
    }
}
