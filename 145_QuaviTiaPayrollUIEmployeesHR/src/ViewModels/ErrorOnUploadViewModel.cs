using Prism.Services.Dialogs;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Employees.HR.Interfaces;

namespace QuaviTia.Payroll.UI.Employees.HR.ViewModels
{
    /// <summary>
    /// The dialog that an upload failed: the upload's failure text, from "UploadDocumentType", and
    /// the error passed under "Message".
    /// </summary>
    public class ErrorOnUploadViewModel : UploadResultDialogViewModel
    {
        private string _mainText;
        private string _message;

        public ErrorOnUploadViewModel(ILaunchUrlInBrowserHelper launchUrlHelper, SageDialogService dialogService)
            : base(launchUrlHelper, dialogService)
        {
        }

        public string MainText
        {
            get => _mainText;
            private set => SetProperty(ref _mainText, value);
        }

        public string Message
        {
            get => _message;
            private set => SetProperty(ref _message, value);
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
