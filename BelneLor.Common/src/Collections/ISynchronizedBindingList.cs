/*
 * Lets a caller supply the ISyncWrapper that list notices are posted through.
 */
namespace BelneLor.Common.Collections {
    public interface ISynchronizedBindingList {
        ISyncWrapper SyncWrapper {
            set;
        }
    }
}
