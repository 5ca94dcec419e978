/*
 * Cancellation signal for an operation: PushCancelRequest records a request and PopCancelRequest
 * returns a bool for it.
 */
namespace SDK.DomainServices.Interfaces
{
    public interface IOperation
    {
        void PushCancelRequest();
        bool PopCancelRequest();
    }
}
