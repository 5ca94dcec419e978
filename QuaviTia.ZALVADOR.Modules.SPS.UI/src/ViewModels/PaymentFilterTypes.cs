namespace SPS.UI.ViewModels
{
    using System.ComponentModel;

    /// <summary>
    /// The payment grids' filters: All, or the payments whose status is in the filter's group
    /// (PaymentsSummary.StatusFilters).
    /// </summary>
    public enum PaymentFilterTypes
    {
        [Description("All")]
        All,

        [Description("Requires submission")]
        RequiresSubmission,

        [Description("Payee requires approval")]
        RequiresApproval,

        [Description("Requires authorisation")]
        RequiresAuthorisation,

        [Description("Authorised")]
        Authorised,

        [Description("Paid")]
        Paid,

        [Description("Failed")]
        Failed,

        [Description("Rejected")]
        Rejected,

        [Description("Queried")]
        Query
    }
}
