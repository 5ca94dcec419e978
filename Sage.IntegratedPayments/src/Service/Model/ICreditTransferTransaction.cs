namespace Sage.IntegratedPayments.Service.Model
{
    using System;

    /// <summary>
    /// Definition of values to submit a Credit Transfer Transaction
    /// </summary>
    public interface ICreditTransferTransaction : Sage.IntegratedPayments.Model.IAmountInstruction, IResourceObject
    {
        /// <summary>
        /// The creditor's bank account Id
        /// </summary>
        Guid CreditorBankAccountId { get; }
        
        /// <summary>
        /// The status of this transaction
        /// </summary>
        CreditTransferTransactionStatus Status { get; }

        /// <summary>
        /// A user defined reference for the Credit Transfer Transaction.
        /// e.g. Customer Reference
        /// </summary>
        string Reference { get; }

        /// <summary>
        /// A user defined static reference for the Credit Transfer Transaction.
        /// e.g. Customer Reference
        /// </summary>
        string StaticReference { get; }

        /// <summary>
        /// Any tags created by a user to reference this Transaction.
        /// Multiple tags can be comma separated.
        /// </summary>
        string Tags { get; }

        /// <summary>
        /// The date the Credit Transfer Transaction is to be carried out
        /// </summary>
        DateTime DateToBePaid { get; }

        /// <summary>
        /// This is the date this transaction will be fully cleared.
        /// </summary>
        DateTime? PaymentCompletedDate { get; }

        /// <summary>
        /// Date the transaction was authorised
        /// </summary>
        DateTime? AuthorisedDate { get; }

        /// <summary>
        /// Date the transaction was submitted
        /// </summary>
        DateTime? SubmittedDate { get; }

        /// <summary>
        /// Any Notes attached to the Credit Transfer Transaction
        /// </summary>
        INote Note { get; }

        /// <summary>
        /// The creditor's checksum.
        /// </summary>
        string CreditorChecksum { get; }

        /// <summary>
        /// Creditor associated with this Transaction
        /// </summary>
        ICreditor Creditor { get; }

        /// <summary>
        /// exchange rate from one currency to another
        /// </summary>
        decimal? FxRate { get; set; }

        /// <summary>
        /// date that a rate was applied
        /// </summary>
        DateTime? FxDateApplied { get; set; }

        /// <summary>
        /// not required on create, but is set when reading instructions
        /// </summary>
        decimal AmountInBaseCurrency { get; set; }

        /// <summary>
        /// what type of transaction it is
        /// </summary>
        CreditTransferTransactionType Type { get; }
    }
}
