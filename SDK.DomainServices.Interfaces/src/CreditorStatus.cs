/*
 * Payee submission states, defaulting to NotSubmittedToSIPS (0). "Pending" labels both
 * SubmittedForApproval (3) and OnHold (6), and "Unable to process" labels both InvalidPayeeDetails
 * (4) and UnableToProcess (10), so GetValueFromDescription returns only one member of each pair
 * for those texts.
 */
using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    [DefaultValue(CreditorStatus.NotSubmittedToSIPS)]
    public enum CreditorStatus
    {
        [Description("Not submitted")]
        NotSubmittedToSIPS

        ,[Description("Details changed")]
        PayeeDetailsChanged

        ,[Description("N/A")]
        DoNotPayThroughSIPS

        ,[Description("Pending")]
        SubmittedForApproval

        ,[Description("Unable to process")]
        InvalidPayeeDetails

        ,[Description("Requires approval")]
        RequiresApproval

        ,[Description("Pending")]
        OnHold

        ,[Description("Rejected")]
        Rejected

        ,[Description("Queried")]
        Query

        ,[Description("Approved")]
        Approved

        ,[Description("Unable to process")]
        UnableToProcess

        ,[Description("Failed internal checks")]
        FailedInternalChecks,
        /// <summary>
        /// -1 lies outside the run of values from 0 to 11.
        /// </summary>
        [Description("Not specified")]
        NotSpecified = -1
    }
}
