using System;
using System.Windows.Input;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Services.Dialogs;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.ExportDocuments.Interfaces;

namespace QuaviTia.Payroll.UI.ExportDocuments.ViewModels
{
    /// <summary>
    /// The dialog that an upload failed: the error passed under "Message" below the upload's
    /// failure heading, and, when the portal's address is passed under "SageHRPortalUrl", a button
    /// that opens the portal. Its title and heading are the upload's, from "UploadDocumentType".
    /// </summary>
    public class ErrorOnUploadViewModel : BindableBase, IDialogAware
    {
        private readonly ILaunchUrlInBrowserHelper _launchUrlHelper;
        private readonly SageDialogService _dialogService;
        private string _title;
        private string _mainText;
        private string _message;
        private string _sageHrPortalUrl;

        public ErrorOnUploadViewModel(ILaunchUrlInBrowserHelper launchUrlHelper, SageDialogService dialogService)
        {
            _launchUrlHelper = launchUrlHelper;
            _dialogService = dialogService;
            OkCommand = new DelegateCommand(() => RequestClose?.Invoke(new DialogResult(ButtonResult.OK)));
            NavigateToPortalCommand = new DelegateCommand(() => _launchUrlHelper.LaunchUrlInBrowser(null, _dialogService, _sageHrPortalUrl));
        }

        public event Action<IDialogResult> RequestClose;

        public ICommand OkCommand { get; }

        public ICommand NavigateToPortalCommand { get; }

        public string Title
        {
            get => _title;
            private set => SetProperty(ref _title, value);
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

        public bool ShowPortalButton => !string.IsNullOrEmpty(_sageHrPortalUrl);

        public bool CanCloseDialog() => true;

        public void OnDialogClosed()
        {
        }

        public void OnDialogOpened(IDialogParameters parameters)
        {
            parameters.TryGetValue("Message", out string message);
            parameters.TryGetValue("SageHRPortalUrl", out _sageHrPortalUrl);
            parameters.TryGetValue("UploadDocumentType", out string uploadDocumentType);
            Message = message;
            Title = ResourceHelper.GetString($"HR.Upload{uploadDocumentType}.Title") ?? string.Empty;
            MainText = ResourceHelper.GetString($"HR.Upload{uploadDocumentType}.Unsuccessful.MainText");
            RaisePropertyChanged(nameof(ShowPortalButton));
        }
    }
}
