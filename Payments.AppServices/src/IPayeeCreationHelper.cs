/*
 * Declares how a payee is created, or created or updated, against a given state and payee service.
 * Both methods leave the creditor status unkept unless told otherwise.
 */
using Payments.DomainServices.Interfaces;
using SDK.DomainServices.Interfaces;

namespace Payments.AppServices
{
    public interface IPayeeCreationHelper
    {
        IPayee CreatePayee(IState state, IPayeeService service, IPayee payee, string newSagePaymentID, string oldSagePaymentID, string bankID, bool keepCreditorStatus = false);
        void CreateOrUpdatePayee(IState state, IPayeeService service, IPayee payee, string newID, string bankID, bool forceCreate, bool keepCreditorStatus = false);
    }
}
