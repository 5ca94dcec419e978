namespace QuaviTia.Payroll.UI.Common.ViewModels
{
    /// <summary>
    /// Base of the screens that upload documents (payslips, P60s) to the online services: each
    /// names the kind of document it uploads.
    /// </summary>
    public abstract class BaseUploadViewModel : CommonViewModel
    {
        /// <summary>The kind of document the screen uploads, e.g. "OnlineP60s".</summary>
        protected abstract string UploadDocumentType { get; }
    }
}
