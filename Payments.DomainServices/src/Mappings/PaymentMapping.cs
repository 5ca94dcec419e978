/*
 * Maps a stored transaction entity to the Payment projection and back. ToProjection wraps
 * CreatePayment in an expression, so the expression holds a call to a private method instead of an
 * object initializer. FromProjection rebuilds the composite bank account identifier and copies the
 * other fields. CompletedDate, Status and Message are stored as PaymentCompletedDate,
 * TransactionStatus and Note.
 */
using System;
using System.Linq.Expressions;
using Payments.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Payments.DomainServices.Mappings
{
    public class PaymentMapping : BaseProjectionMapping<PaymentsTransactionEntity, Payment>
    {

        public override void FromProjection(Payment projectedEntity, ref PaymentsTransactionEntity domainEntity)
        {
            // The bank account identifier pairs the creditor ID with the account UUID, and both
            // come from the projection, so changing either one points the transaction at a
            // different account.
            domainEntity.CreditorBankAccountID = new PaymentsBankAccountIdentifier(){CreditorID = projectedEntity.CreditorID, UUID = projectedEntity.CreditorBankAccountID};
            domainEntity.Amount = projectedEntity.Amount;
            domainEntity.Currency = projectedEntity.Currency;
            domainEntity.DateToBePaid = projectedEntity.DateToBePaid;
            domainEntity.SubmittedDate = projectedEntity.SubmittedDate;
            domainEntity.AuthorisedDate = projectedEntity.AuthorisedDate;
            domainEntity.PaymentCompletedDate = projectedEntity.CompletedDate;
            domainEntity.TransactionStatus = projectedEntity.Status;
            domainEntity.IsMessageSuppressed = projectedEntity.IsMessageSuppressed;
            domainEntity.Note = projectedEntity.Message;
            domainEntity.BatchReferenceID = projectedEntity.BatchReferenceID;
            domainEntity.Tags = projectedEntity.Tags;
        }


        public override Expression<Func<PaymentsTransactionEntity, Payment>> ToProjection(IState state)
        {
            return domainEntity => CreatePayment(state, domainEntity);
        }

        private Payment CreatePayment(IState state, PaymentsTransactionEntity domainEntity)
        {
            // The constructor gets the entity's Parent and the UUID from its bank account
            // identifier. The cast requires CreditorBankAccountID to be a
            // PaymentsBankAccountIdentifier, which is the type FromProjection writes.
            return new Payment(state, domainEntity.Parent, ((PaymentsBankAccountIdentifier)domainEntity.CreditorBankAccountID).UUID, null)
            {
                UID = domainEntity.UID,
                Amount = domainEntity.Amount,
                Currency = domainEntity.Currency,
                DateToBePaid = domainEntity.DateToBePaid,
                SubmittedDate = domainEntity.SubmittedDate,
                AuthorisedDate = domainEntity.AuthorisedDate,
                CompletedDate = domainEntity.PaymentCompletedDate,
                Status = domainEntity.TransactionStatus,
                Message = domainEntity.Note,
                IsMessageSuppressed = domainEntity.IsMessageSuppressed,
                BatchReferenceID = domainEntity.BatchReferenceID,
                Tags = domainEntity.Tags
            };
        }
    }
}
