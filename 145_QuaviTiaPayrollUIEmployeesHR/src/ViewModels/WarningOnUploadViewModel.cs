using Prism.Services.Dialogs;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Employees.HR.Interfaces;

namespace QuaviTia.Payroll.UI.Employees.HR.ViewModels
{
    /// <summary>
    /// The dialog that an upload succeeded with a warning: the heading passed under "MainText" and
    /// the warning under "Message", titled by the upload, from "UploadDocumentType".
    /// </summary>
    public class WarningOnUploadViewModel : UploadResultDialogViewModel
    {
        private string _mainText;
        private string _message;

        public WarningOnUploadViewModel(ILaunchUrlInBrowserHelper launchUrlHelper, SageDialogService dialogService)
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
            parameters.TryGetValue("MainText", out string mainText);
            parameters.TryGetValue("Message", out string message);
            Title = ResourceHelper.GetString($"HR.Upload{uploadDocumentType}.Title") ?? string.Empty;
            MainText = mainText;
            Message = message;
        }
    }
}
