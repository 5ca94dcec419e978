/*
 * Connects a COM event source's Progress event to .NET delegates. The constructor keeps only a
 * weak reference to the source's connection point container. The first add_Progress looks up the
 * connection point, and each added handler gets its own sink helper registered through Advise.
 * remove_Progress unregisters the first helper holding an equal delegate, and releases the
 * connection point once no helper is left. Adds and removes lock on the instance, so they run one
 * at a time.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace GalvoMex
{
    internal sealed partial class IDataSourceEvents_EventProvider
        : IDataSourceEvents_Event,
            IDisposable
    {
        /// <summary>
        /// Weak, so the provider alone does not keep the COM event source alive.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per added handler, in the order added; null before the first add
        /// and after the last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        #region Constructor
        public IDataSourceEvents_EventProvider(object pConnectionPointContainer)
        {
            // The cast throws InvalidCastException at construction if the object does not
            // implement IConnectionPointContainer.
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
            // Interface ID of the outgoing event interface, built from 16 raw bytes;
            // FindConnectionPoint uses it to select the connection point.
            g = new Guid(new byte[] { 0x1c, 0x04, 0xec, 0x6a, 0x19, 0x81, 0x29, 0x43, 0x92, 0x81, 0x79, 0xf1, 0x27, 0x0b, 0x01, 0x89 });
            oCPC.FindConnectionPoint(ref g, out oCP);
            m_ConnectionPoint = oCP;
            m_aEventSinkHelpers = new ArrayList();
        }
        #endregion

        #region IDataSourceEvents_Event Members

        public void add_Progress(IDataSourceEvents_ProgressEventHandler handler)
        {
            IDataSourceEvents_SinkHelper helper;
            int nCookie = 0;
            bool lockTaken = false;
            try
            {
                // lockTaken becomes true only once the lock is held, so the finally block exits
                // only a lock actually taken.
                System.Threading.Monitor.Enter(this, ref lockTaken);

                // Init when the first event is added.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                helper = new IDataSourceEvents_SinkHelper();
                // Each call advises a new helper, so adding the same delegate twice creates two
                // subscriptions with separate cookies.
                m_ConnectionPoint.Advise(helper, out nCookie);

                // The cookie is kept so remove_Progress can hand it to Unadvise.
                helper.m_dwCookie = nCookie;
                helper.m_ProgressDelegate = handler;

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
        public void remove_Progress(IDataSourceEvents_ProgressEventHandler handler)
        {
            int nCount;
            int i;
            IDataSourceEvents_SinkHelper helper;
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);

                if (m_aEventSinkHelpers != null)
                {
                    nCount = m_aEventSinkHelpers.Count;
                    for (i = 0; i < nCount; i++)
                    {
                        helper = (IDataSourceEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Delegate Equals compares target and method, so a separately created but
                        // equal delegate also matches.
                        if (helper.m_ProgressDelegate != null && helper.m_ProgressDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);

                            // nCount was read before RemoveAt, so 1 means the removed helper was
                            // the only subscription.
                            if (nCount == 1)
                            {
                                // Release Com object when remove last event handler
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // With both fields null, the next add_Progress runs Init again.
                                m_aEventSinkHelpers = null;
                            }

                            // Only the first match is removed per call, and indices after i have
                            // shifted.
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
			// Runs the finalizer cleanup directly; SuppressFinalize then stops the garbage
			// collector from running it again.
			Finalize();
			System.GC.SuppressFinalize (this);
		}

		#endregion
    }
}
