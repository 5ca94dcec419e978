/*
 * Connects a COM event source's ProgressEvent to .NET delegates, in the same way as the Progress
 * provider. A weak reference to the connection point container is taken at construction, and the
 * connection point is found only when the first handler is added. Every handler is wrapped in its
 * own sink helper and advised separately. Removing a handler unadvises one matching helper by its
 * cookie, and removing the last one releases the connection point and resets the provider to its
 * unadvised state. Both event accessors hold the instance lock.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace GalvoMex
{
    internal sealed partial class _IImportEngineEvents_EventProvider
        : _IImportEngineEvents_Event,
            IDisposable
    {
        /// <summary>
        /// Weak reference, so this provider does not by itself keep the COM source alive.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// One sink helper per added handler; null until the first add and again after the last
        /// remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        #region Constructor
        public _IImportEngineEvents_EventProvider(object pConnectionPointContainer)
        {
            // Throws InvalidCastException here if the object is not an IConnectionPointContainer.
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)pConnectionPointContainer, false);
        }
        #endregion

        #region Helper methods
        private void Init()
        {
            IConnectionPointContainer oCPC;
            IConnectionPoint oCP = null;
            Guid g;

            oCPC = (IConnectionPointContainer)m_wkConnectionPointContainer.Target;
            // Identifies the outgoing event interface whose connection point FindConnectionPoint
            // returns.
            g = new Guid(new byte[] { 0xae, 0x35, 0xf6, 0xb4, 0xaf, 0x2e, 0xd4, 0x4c, 0xbc, 0xa5, 0x73, 0xc3, 0x8a, 0x7d, 0x07, 0x30 });
            oCPC.FindConnectionPoint(ref g, out oCP);
            m_ConnectionPoint = oCP;
            // The list is created together with the connection point because remove clears both at
            // once.
            m_aEventSinkHelpers = new ArrayList();
        }
        #endregion

        #region _IImportEngineEvents_Event Members

        public void add_ProgressEvent(_IImportEngineEvents_ProgressEventEventHandler handler)
        {
            _IImportEngineEvents_SinkHelper helper;
            int nCookie = 0;
            bool lockTaken = false;
            try
            {
                // The ref flag makes sure the finally block releases the lock only if it was
                // acquired.
                System.Threading.Monitor.Enter(this, ref lockTaken);

                // Init when the first event is added.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                helper = new _IImportEngineEvents_SinkHelper();
                // A separate Advise per handler, so one delegate added twice holds two cookies and
                // needs two removes.
                m_ConnectionPoint.Advise(helper, out nCookie);

                // Stored for the matching Unadvise in remove_ProgressEvent.
                helper.m_dwCookie = nCookie;
                helper.m_ProgressEventDelegate = handler;

                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        public void remove_ProgressEvent(_IImportEngineEvents_ProgressEventEventHandler handler)
        {
            int nCount;
            int i;
            _IImportEngineEvents_SinkHelper helper;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);

                if (m_aEventSinkHelpers != null)
                {
                    nCount = m_aEventSinkHelpers.Count;
                    for (i = 0; i < nCount; i++)
                    {
                        helper = (_IImportEngineEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Equals on delegates matches on target and method, not on reference
                        // identity.
                        if (helper.m_ProgressEventDelegate != null && helper.m_ProgressEventDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            // nCount is the count before RemoveAt, so 1 marks the last
                            // subscription.
                            if (nCount == 1)
                            {
                                // Release Com object when remove last event handler
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Clearing both fields sends the next add_ProgressEvent back
                                // through Init.
                                m_aEventSinkHelpers = null;
                            }

                            // Leaves after one match, since a single call removes one subscription
                            // and RemoveAt has shifted later indices.
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        #endregion

        #region IDisposable
		public void Dispose()
		{
			// Runs the finalizer's cleanup now; SuppressFinalize keeps the garbage collector from
			// repeating it.
			Finalize();
			System.GC.SuppressFinalize (this);
		}

		#endregion
    }
}
