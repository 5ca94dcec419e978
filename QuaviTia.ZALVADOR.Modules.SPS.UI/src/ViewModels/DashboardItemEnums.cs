namespace SPS.UI.ViewModels
{
    /// <summary>
    /// What a dashboard line is: something to do, or information.
    /// </summary>
    public enum DashboardItemType
    {
        ToDo,
        Info
    }

    /// <summary>
    /// Whether a dashboard line has work pending (Active), none (Resolved), or failed to load.
    /// </summary>
    public enum DashboardItemStatus
    {
        Active,
        Resolved,
        Error
    }

    /// <summary>
    /// The tabs' Tag is the count shown on the tab; the dashboard's is always this (no count).
    /// </summary>
    public enum DashboardItemEnum
    {
        Dashboard = 0
    }
}
