/*
 * Builds a query over payment transaction entities by chaining filters. Each method ANDs one
 * predicate onto the composite specification, passes its own name and argument alongside, and
 * returns the same instance so calls can be strung together. The filters cover batch, payee,
 * status, transaction identifier and overdue payments.
 */
using SDK.DomainServices;
using System;
using System.Linq;

namespace Payments.DomainServices
{
    public class PaymentSpecification : CompositeSpecification<PaymentsTransactionEntity>
    {
        public PaymentSpecification WithBatchId(int batchId)
        {
            this.AndExpression(p => p.BatchReferenceID == batchId, nameof(WithBatchId), batchId);

            return this;
        }

        public PaymentSpecification WithPayeeId(string payeeId)
        {
            // The payee is matched through the creditor ID held in the transaction identifier,
            // which needs the UID cast to PaymentsTransactionIdentifier.
            this.AndExpression(p => ((PaymentsTransactionIdentifier)p.UID).CreditorID == payeeId, nameof(WithPayeeId), payeeId);

            return this;
        }

        public PaymentSpecification WithStates(params SDK.DomainServices.Interfaces.TransactionStatus[] states)
        {
            // An empty states array matches no payment, because Contains is false for every
            // status.
            this.AndExpression(p => states.Contains(p.TransactionStatus), nameof(WithStates), states);

            return this;
        }

        public PaymentSpecification WithUUID(string UUID)
        {
            this.AndExpression(m => ((PaymentsTransactionIdentifier)m.UID).UUID == UUID, nameof(WithUUID), UUID);

            return this;
        }

        public PaymentSpecification WithUUIDs(string[] UUIDs)
        {
            // As with WithStates, an empty UUID array excludes every payment.
            this.AndExpression(m => UUIDs.Contains(((PaymentsTransactionIdentifier)m.UID).UUID), nameof(WithUUIDs), UUIDs);

            return this;
        }

        public PaymentSpecification IsOverdue()
        {
            // A payment is overdue when all three conditions hold: its due date is strictly before
            // DateCalculator.Today, it has no completion date, and its status is none of Paid,
            // Rejected, DoNotPayThroughSIPS, PassedToClearing, CompleteInOrigin,
            // FailedPreProcessing or Returned. A payment due today is not yet overdue. The
            // recorded argument is null because this filter takes none.
            AndExpression(m => m.DateToBePaid < DateCalculator.Today && m.PaymentCompletedDate == null && m.TransactionStatus != SDK.DomainServices.Interfaces.TransactionStatus.Paid && m.TransactionStatus != SDK.DomainServices.Interfaces.TransactionStatus.Rejected && m.TransactionStatus != SDK.DomainServices.Interfaces.TransactionStatus.DoNotPayThroughSIPS && m.TransactionStatus != SDK.DomainServices.Interfaces.TransactionStatus.PassedToClearing && m.TransactionStatus != SDK.DomainServices.Interfaces.TransactionStatus.CompleteInOrigin && m.TransactionStatus != SDK.DomainServices.Interfaces.TransactionStatus.FailedPreProcessing && m.TransactionStatus != SDK.DomainServices.Interfaces.TransactionStatus.Returned, nameof(IsOverdue), null);
            return this;
        }
    }
}
