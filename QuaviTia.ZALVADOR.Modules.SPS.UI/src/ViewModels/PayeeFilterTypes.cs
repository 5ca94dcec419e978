namespace SPS.UI.ViewModels
{
    using System.ComponentModel;

    /// <summary>
    /// The payee grid's filters: All, government payees, or the payees whose status is in the
    /// filter's group (PayeesSummary.StatusFilters).
    /// </summary>
    public enum PayeeFilterTypes
    {
        [Description("All")]
        All,

        [Description("Requires submission")]
        RequiresSubmission,

        [Description("Requires approval")]
        RequiresApproval,

        [Description("Pending")]
        Pending,

        [Description("Queried")]
        Queried,

        [Description("Rejected")]
        Rejected,

        [Description("Unable to process")]
        UnableToProcess,

        [Description("Approved")]
        Approved,

        [Description("Government payees")]
        GovernmentPayees
    }
}
