/*
 * Queues callbacks to a SynchronizationContext, such as a UI thread's, and rejects a null context
 * at construction.
 */
using System;
using System.Threading;

namespace BelneLor.Common.Collections {
    public class SyncWrapperImpl : ISyncWrapper {
        private SynchronizationContext _syncContext = null;

        public SyncWrapperImpl(SynchronizationContext syncContext) {
            if (syncContext == null) {
                throw new ArgumentNullException("syncContext", "Parameter cannot be null");
            }

            _syncContext = syncContext;
        }

        public void Post(SyncContextDelegate call) {
            // Post is asynchronous, so this returns before the callback runs.
            _syncContext.Post(new SendOrPostCallback(a => call()), null);
        }
    }
}
