namespace SPS.UI.ViewModels
{
    using System.ComponentModel;

    /// <summary>
    /// The filter of the create-transaction grid, which shows every update record.
    /// </summary>
    public enum TransactionFilterTypes
    {
        [Description("All")]
        All
    }

    /// <summary>
    /// The filter of the reconcile payees grid, which shows every payee (its search hides the matched).
    /// </summary>
    public enum ReconcilePaymentsFilterTypes
    {
        [Description("All")]
        All
    }

    /// <summary>
    /// The filter of the reconcile employees grid.
    /// </summary>
    public enum ReconcilePayrollFilterTypes
    {
        [Description("All")]
        All
    }
}
