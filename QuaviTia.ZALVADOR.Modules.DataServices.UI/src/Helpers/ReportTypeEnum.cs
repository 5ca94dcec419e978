namespace DataServices.UI.Helpers
{
    /// <summary>What to do with a report: print it, e-mail it or export it to a file.</summary>
    public enum ReportTypeEnum
    {
        Print,
        Email,
        Export
    }
}
