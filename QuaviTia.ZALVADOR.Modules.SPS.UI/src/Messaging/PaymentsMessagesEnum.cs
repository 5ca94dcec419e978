namespace SPS.UI.Messaging
{
    /// <summary>
    /// Requests to the payments tab: reload its views, or only the summary figures.
    /// </summary>
    public enum PaymentsMessagesEnum
    {
        Refresh,
        RefreshSummaryInfo
    }
}
