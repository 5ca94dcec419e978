namespace SPS.UI.Messaging
{
    using SPS.UI.ViewModels;

    /// <summary>
    /// Asks the payments window to show the tab of a dashboard line.
    /// </summary>
    public class TabMessage
    {
        public TabMessage(DashboardItem item)
        {
            Item = item;
        }

        public DashboardItem Item { get; }
    }
}
