using Prism.Services.Dialogs;

namespace QuaviTia.Payroll.UI.Common.ViewModels
{
    /// <summary>
    /// The dialog that an upload failed: the upload's failure text, from "UploadDocumentType", and
    /// the error passed under "Message".
    /// </summary>
    public class ErrorOnUploadViewModel : UploadResultDialogViewModel
    {
        public ErrorOnUploadViewModel(LaunchPortal launchPortal)
            : base(launchPortal)
        {
        }

        public override void OnDialogOpened(IDialogParameters parameters)
        {
            base.OnDialogOpened(parameters);
            parameters.TryGetValue("UploadDocumentType", out string uploadDocumentType);
            parameters.TryGetValue("Message", out string message);
            Title = ResourceHelper.GetString($"HR.Upload{uploadDocumentType}.Title") ?? string.Empty;
            MainText = ResourceHelper.GetString($"HR.Upload{uploadDocumentType}.Unsuccessful.MainText");
            Message = message;
        }
    }
}
