namespace SPS.UI.ViewModels
{
    /// <summary>
    /// The views of the payments tab, in the order the tab lists them.
    /// </summary>
    public enum PaymentViewEnum
    {
        PaymentsToMake,
        IssuesToResolve,
        AllPaymentsByBatch,
        AllPaymentsByPayee
    }
}
