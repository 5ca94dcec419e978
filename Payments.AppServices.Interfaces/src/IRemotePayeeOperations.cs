/*
 * Declares payee calls made through the microservice: submitting payees for approval, listing or
 * counting payees for reconciliation, and reading a payee's message.
 */
using SDK.API.Interfaces;
using System.Collections.Generic;

namespace Payments.AppServices.Interfaces
{
    /// <summary>
    /// Payee Oprations which use the microservice
    /// </summary>
    public interface IRemotePayeeOperations
    {
        IResult<ICollection<PayeeDTO>> SubmitPayeesForApproval(CommandOperation operation, ICollection<PayeeDTO> payees);
        IResult<ICollection<MatchablePayeeDTO>> GetPayeesForReconciliation();
        IResult<int> GetPayeesForReconciliationCount();
        IResult<string> GetMessageForPayee(PayeeDTO payment);
    }
}
