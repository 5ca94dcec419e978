/*
 * Tracks a payment transaction from creation through approval, submission and bank processing to
 * payment, failure or return, with coarser Description text for display.
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    /// <summary>
    /// NotSubmittedToSIPS is 0, so default(TransactionStatus) matches the declared default.
    /// </summary>
    [Serializable, DefaultValue(TransactionStatus.NotSubmittedToSIPS)]
    public enum TransactionStatus
    {
        [Description("Not submitted")]
        NotSubmittedToSIPS,
        [Description("Payee requires approval")]
        PayeeRequiresApproval,
        /// <summary>
        /// Descriptions repeat across members; for example, both authorisation states read Requires
        /// authorisation, so display text cannot be mapped back to one value.
        /// </summary>
        [Description("Requires authorisation")]
        AuthorisationRequired,
        [Description("Requires authorisation")]
        SubmittedForAuthorisation,
        [Description("Rejected")]
        Rejected,
        [Description("Queried")]
        Query,
        [Description("Authorised")]
        Authorised,
        /// <summary>
        /// ReadyToSubmit, the three bank-side states and OnHold all display Pending; the failure
        /// states show Unable to process, except FailedTier3, which shows N/A.
        /// </summary>
        [Description("Pending")]
        ReadyToSubmit,
        [Description("Pending")]
        TransferredToBank,
        [Description("Pending")]
        ReceivedByBank,
        [Description("Pending")]
        PassedToClearing,
        [Description("Paid")]
        Paid,
        [Description("N/A")]
        DoNotPayThroughSIPS,
        [Description("Unable to process")]
        FailedTier1,
        [Description("Unable to process")]
        FailedPreProcessing,
        [Description("Unable to process")]
        FailedPostProcessing,
        [Description("Unable to process")]
        FailedTier2,
        [Description("N/A")]
        FailedTier3,
        [Description("Returned by Payee bank")]
        Returned,
        [Description("N/A")]
        CompleteInOrigin,
        [Description("Pending")]
        OnHold
    }
}
