/*
 * Tracks where a payee stands in a submission and approval process, from not submitted through
 * pending and queried to approved or rejected, with NotSubmittedToSIPS as 0 and the default.
 */
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    [System.Serializable]
    [DefaultValue(CreditorStatus.NotSubmittedToSIPS)]
    public enum CreditorStatus
    {
        [Description("Not submitted")] NotSubmittedToSIPS = 0,
        [Description("Details changed")] PayeeDetailsChanged = 1,
        [Description("N/A")] DoNotPayThroughSIPS = 2,
        /// <summary>
        /// SubmittedForApproval and OnHold share "Pending", and InvalidPayeeDetails and
        /// UnableToProcess share "Unable to process", so mapping text back to a member cannot tell
        /// each pair apart.
        /// </summary>
        [Description("Pending")] SubmittedForApproval = 3,
        [Description("Unable to process")] InvalidPayeeDetails = 4,
        [Description("Requires approval")] RequiresApproval = 5,
        [Description("Pending")] OnHold = 6,
        [Description("Rejected")] Rejected = 7,
        [Description("Queried")] Query = 8,
        [Description("Approved")] Approved = 9,
        [Description("Unable to process")] UnableToProcess = 10,
        [Description("Failed internal checks")] FailedInternalChecks = 11
    }
}
