/*
 * Declares payment reads, counts, sums and changes, each returning an IResult, covering batches,
 * payments by status, payments for a payee and payments with issues to resolve.
 */
using System.Collections.Generic;
using Payments.AppServices.Interfaces;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace Payments.AppServices.Interfaces
{
    /// <summary>
    /// Payment operations which do not use the microservice
    /// </summary>
    public interface ILocalPaymentOperations
    {
        /// <summary>
        /// Because the parameter is params, callers may pass any number of statuses, including
        /// none.
        /// </summary>
        IResult<int> GetCount(params TransactionStatus[] statuses);
        IResult<ICollection<BatchPaymentDTO>> GetBatches();
       IResult<ICollection<PaymentDTO>> GetPaymentsWithIssuesToResolve();
        IResult<int> GetPaymentsWithIssuesToResolveCount();
        IResult<BatchPaymentDTO> GetBatchById(int batchId);
       IResult<decimal> GetSumOfPaymentsForBatch(int batchId);
        IResult<decimal> GetSumOfPaymentsWithIssuesToResolve();
        IResult<int> GetOverduePaymentsCount();
        /// <summary>
        /// AddPayments is overloaded: one version takes full payment DTOs, the other takes employee
        /// update summaries with a reference, an account priority and an amount.
        /// </summary>
        IResult AddPayments(CommandOperation operation, ICollection<PaymentDTO> payments);
        IResult AddPayments(CommandOperation operation, ICollection<UpdateRecordSummaryDTO> payments);
        IResult DeletePayments(CommandOperation operation, ICollection<PaymentDTO> payments);
        IResult<ICollection<PaymentDTO>> GetPayments();
        IResult<ICollection<PaymentDTO>> GetPaymentsByState(ICollection<TransactionStatus> states);
        IResult<ICollection<PaymentDTO>> GetPaymentsForPayee(PayeeDTO payee);
        IResult SuppressAlert(CommandOperation operation, ICollection<PaymentDTO> payments);
    }
}
