using Prism.Services.Dialogs;

namespace QuaviTia.Payroll.UI.Common.ViewModels
{
    /// <summary>
    /// The dialog that an upload succeeded with a warning: the heading passed under "MainText" and
    /// the warning under "Message", titled by the upload, from "UploadDocumentType".
    /// </summary>
    public class WarningOnUploadViewModel : UploadResultDialogViewModel
    {
        public WarningOnUploadViewModel(LaunchPortal launchPortal)
            : base(launchPortal)
        {
        }

        public override void OnDialogOpened(IDialogParameters parameters)
        {
            base.OnDialogOpened(parameters);
            parameters.TryGetValue("UploadDocumentType", out string uploadDocumentType);
            parameters.TryGetValue("MainText", out string mainText);
            parameters.TryGetValue("Message", out string message);
            Title = ResourceHelper.GetString($"HR.Upload{uploadDocumentType}.Title") ?? string.Empty;
            MainText = mainText;
            Message = message;
        }
    }
}
