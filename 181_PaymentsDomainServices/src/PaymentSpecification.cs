using SDK.DomainServices;
using System;
using System.Linq;

namespace Payments.DomainServices
{
    /// <summary>
    /// Each With method adds a condition joined by AND and returns the same instance, so calls can
    /// be chained. The conditions therefore accumulate on that one object.
    /// </summary>
    public class PaymentSpecification : CompositeSpecification<PaymentsTransactionEntity>
    {
        public PaymentSpecification WithBatchId(int batchId)
        {
            this.AndExpression(p => p.BatchReferenceID == batchId);

            return this;
        }

        public PaymentSpecification WithPayeeId(string payeeId)
        {
            this.AndExpression(p => p.UID.CreditorID == payeeId);

            return this;
        }

        /// <summary>
        /// An empty states array matches no payment.
        /// </summary>
        public PaymentSpecification WithStates(params SDK.DomainServices.Interfaces.TransactionStatus[] states)
        {
            this.AndExpression(p => states.Contains(p.TransactionStatus));

            return this;
        }

        public PaymentSpecification WithUUID(string UUID)
        {
            this.AndExpression(m => m.UID.UUID == UUID);

            return this;
        }

        public PaymentSpecification WithUUIDs(string[] UUIDs)
        {
            this.AndExpression(m => UUIDs.Contains(m.UID.UUID));

            return this;
        }

        /// <summary>
        /// Overdue means due before today, not yet completed, and in a status outside the listed
        /// finished or cancelling ones. A payment due today is not overdue.
        /// </summary>
        public PaymentSpecification IsOverdue()
        {
            AndExpression(m => m.DateToBePaid < DateCalculator.Today && m.PaymentCompletedDate == null && m.TransactionStatus != SDK.DomainServices.Interfaces.TransactionStatus.Confirmed && m.TransactionStatus != SDK.DomainServices.Interfaces.TransactionStatus.Cancelled && m.TransactionStatus != SDK.DomainServices.Interfaces.TransactionStatus.CancelRequested && m.TransactionStatus != SDK.DomainServices.Interfaces.TransactionStatus.Validated && m.TransactionStatus != SDK.DomainServices.Interfaces.TransactionStatus.Processed && m.TransactionStatus != SDK.DomainServices.Interfaces.TransactionStatus.CancelPreProcess && m.TransactionStatus != SDK.DomainServices.Interfaces.TransactionStatus.FailedAtBACS);
            return this;
        }
    }
}
