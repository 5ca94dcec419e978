/*
 * Holds the details of one failed upload for display: the kind of upload, a title, an identifier
 * to redirect to and the error text, all set once by the constructor.
 */
using QuaviTia.Payroll.UI.Common;
using System;
using System.Text;

namespace QuaviTia.Payroll.UI.ExportDocuments.ViewModels.Upload
{
    public class UploadError
    {
        public string Title { get; }
        public string RedirectId { get; }
        public string ErrorText { get; }
        public string UploadType { get; }

        public UploadError(UploadType uploadType, string title, string redirectId, string errorText)
        {
            // The upload kind is kept as the enum's name, so this UploadType property is a string.
            UploadType = uploadType.ToString();
            Title = title;
            RedirectId = redirectId;
            ErrorText = errorText;
        }
    }
}
