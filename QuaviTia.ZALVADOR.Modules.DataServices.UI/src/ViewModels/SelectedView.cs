namespace DataServices.UI.ViewModels
{
    /// <summary>Which of the imported employees the import tab shows.</summary>
    public enum SelectedView
    {
        DataToImport,
        UpToDate,
        Errors
    }
}
