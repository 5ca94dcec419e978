namespace Sage.IntegratedPayments.Service.Model
{
    using System.Runtime.Serialization;
    using System.ComponentModel;

    /// <summary>
    /// Represents the status of a credit transfer transaction
    /// </summary>
    public enum CreditTransferTransactionStatus
    {
        /// <summary>
        /// The transaction has not been submitted to SIPS
        /// </summary>
        [EnumMember(Value = "notSubmittedToSIPS"), Description("Not Submitted to SIPS")]
        NotSubmittedToSIPS,
        /// <summary>
        /// The transaction requires approval from payee
        /// </summary>
        [EnumMember(Value = "payeeRequiresApproval"), Description("Payee Requires Approval")]
        PayeeRequiresApproval,
        /// <summary>
        /// The transaction requires approval for the debtor's business admin
        /// </summary>
        [EnumMember(Value = "authorisationRequired"), Description("Authorisation Required")]
        AuthorisationRequired,
        /// <summary>
        /// The transaction has been submitted for authorisation
        /// </summary>
        [EnumMember(Value = "submittedForAuthorisation"), Description("Submitted For Authorisation")]
        SubmittedForAuthorisation,
        /// <summary>
        /// The transaction has been rejected
        /// </summary>
        [EnumMember(Value = "rejected"), Description("Rejected")]
        Rejected,
        /// <summary>
        /// The transaction has been queried
        /// </summary>
        [EnumMember(Value = "query"), Description("Query")]
        Query,
        /// <summary>
        /// The transaction has been authorised and is now being sent for processing
        /// </summary>
        [EnumMember(Value = "authorised"), Description("Authorised")]
        Authorised,
        /// <summary>
        /// The transaction is ready to be submitted
        /// </summary>
        [EnumMember(Value = "readyToSubmit"), Description("ReadyToSubmit")]
        ReadyToSubmit,
        /// <summary>
        /// The transaction has been sent to bank
        /// </summary>
        [EnumMember(Value = "transferredToBank"), Description("TransferredToBank")]
        TransferredToBank,
        /// <summary>
        /// The transaction has been received by the bank
        /// </summary>
        [EnumMember(Value = "receivedByBank"), Description("ReceivedByBank")]
        ReceivedByBank,
        /// <summary>
        /// The transaction has been passed to clearing
        /// </summary>
        [EnumMember(Value = "passedToClearing"), Description("Passed to Clearing")]
        PassedToClearing,
        /// <summary>
        /// The transaction has been paid
        /// </summary>
        [EnumMember(Value = "paid"), Description("Paid")]
        Paid,
        /// <summary>
        /// The transaction should not be paid through SIP, so needs to be paid manually
        /// </summary>
        [EnumMember(Value = "doNotPayThroughSIPS"), Description("Do not pay through SIPS")]
        DoNotPayThroughSIPS,
        /// <summary>
        /// Each EnumMember value is the wire name used in serialized messages, so renaming one
        /// breaks exchange with existing clients and the service; the Description text is only
        /// display text.
        /// </summary>
        [EnumMember(Value = "failedTier1"), Description("Failed Tier 1")]
        FailedTier1,
        /// <summary>
        /// The failure states below carry no summary; their meaning rests on the wire names alone,
        /// and new members should be appended so existing ordinal values stay unchanged.
        /// </summary>
        [EnumMember(Value = "failedPreProcessing"), Description("Failed Pre Processing")]
        FailedPreProcessing,  
        /// <summary>
        /// The trailing space after this member has no effect; only the member order fixes the
        /// underlying integer values.
        /// </summary>
        [EnumMember(Value = "failedPostProcessing"), Description("Failed Post Processing")]
        FailedPostProcessing,
        /// <summary>
        /// The tier numbers are taken as they stand in the wire names and carry no meaning in this
        /// code.
        /// </summary>
        [EnumMember(Value = "failedTier2"), Description("Failed Tier 2")]
        FailedTier2,
        /// <summary>
        /// Serialized text must match "failedTier3" exactly, including case.
        /// </summary>
        [EnumMember(Value = "failedTier3"), Description("Failed Tier 3")]
        FailedTier3,
        /// <summary>
        /// Returned is distinct from Rejected; both can be sent, so consumers must handle each
        /// separately.
        /// </summary>
        [EnumMember(Value = "returned"), Description("Returned")]
        Returned,
        /// <summary>
        /// The display text differs from the wire name; parse on "completeInOrigin", never on the
        /// description.
        /// </summary>
        [EnumMember(Value = "completeInOrigin"), Description("Complete (Origin)")]
        CompleteInOrigin,
        /// <summary>
        /// OnHold is the last member, so its ordinal is the highest; inserting members before it
        /// shifts every later value.
        /// </summary>
        [EnumMember(Value = "onHold"), Description("On hold")]
        OnHold
    }
}
