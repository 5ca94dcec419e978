namespace QuaviTia.Payroll.UI.ExportDocuments.ViewModels.Upload
{
    /// <summary>
    /// The type(s) of upload selected.
    /// </summary>
    public enum UploadType
    {
        /// <summary>
        /// None is the default value, meaning no upload type has been chosen.
        /// </summary>
        None,
        OnlineP60s,
        CurrentPayslips,
        HistoricalPayslips
    }
}
