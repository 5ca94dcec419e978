/*
 * Runs each callback immediately on the calling thread.
 */
namespace BelneLor.Common.Collections {
    public class SyncWrapperDefault : ISyncWrapper {
        public void Post(SyncContextDelegate call) {
            call();
        }
    }
}
