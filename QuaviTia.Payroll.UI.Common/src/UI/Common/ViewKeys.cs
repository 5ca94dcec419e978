namespace QuaviTia.Payroll.UI.Common
{
    /// <summary>
    /// The names under which the modules register the views that other screens navigate to.
    /// </summary>
    public static class ViewKeys
    {
        public const string View_Landing_ImportView = "ImportView";
        public const string View_Landing_UpdateView = "UpdateView";
        public const string View_Landing_ImportAbsenceView = "ImportAbsenceView";
    }
}
