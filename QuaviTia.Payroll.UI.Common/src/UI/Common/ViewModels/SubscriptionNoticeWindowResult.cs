namespace QuaviTia.Payroll.UI.Common.ViewModels
{
    /// <summary>
    /// Indicates what user action occurred on the TrialWindow
    /// Used to determine the result returned from the TrialWindow show dialog
    /// </summary>
    public enum SubscriptionNoticeWindowResult
    {
        /// <summary>
        /// User Selects the 'Find out how to subscribe' within the window
        /// </summary>
        Yes,

        /// <summary>
        /// User Selects the 'I'll decide later' within the window
        /// </summary>
        Maybe,

        /// <summary>
        /// User Selects the 'No, don't show this again' within the window
        /// </summary>
        No
    }
}
