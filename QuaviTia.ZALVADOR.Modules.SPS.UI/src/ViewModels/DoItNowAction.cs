namespace SPS.UI.ViewModels
{
    /// <summary>
    /// The steps the payment settings screen offers before an account is linked.
    /// </summary>
    internal enum DoItNowAction
    {
        OpenAccount,
        LinkPayroll,
        FindOutMore
    }
}
