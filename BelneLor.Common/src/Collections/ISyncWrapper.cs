/*
 * Declares a dispatcher that runs or queues a parameterless callback.
 */
namespace BelneLor.Common.Collections {
    public delegate void SyncContextDelegate();

    public interface ISyncWrapper {
        void Post(SyncContextDelegate call);
    }
}
