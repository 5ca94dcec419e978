namespace QuaviTia.Payroll.UI.ExportDocuments.Interfaces
{
    /// <summary>
    /// Launches a url in the browser after performing required popup blocker checks in IE.
    /// </summary>
    public interface ILaunchUrlInBrowserHelper
    {
        /// <summary>
        /// The owner window and dialog service are used for any messages shown before the url is
        /// opened.
        /// </summary>
        void LaunchUrlInBrowser(System.Windows.Window owner, Common.CustomControls.SageDialogService dialogService, string url);
    }
}
