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
    /// The dialog that the P60s were uploaded and published, with a button that opens the portal
    /// when its address is passed under "SageHRPortalUrl".
    /// </summary>
    public class SuccessfullyUploadedP60sViewModel : BindableBase, IDialogAware
    {
        private readonly ILaunchUrlInBrowserHelper _launchUrlHelper;
        private readonly SageDialogService _dialogService;
        private string _sageHrPortalUrl;

        public SuccessfullyUploadedP60sViewModel(ILaunchUrlInBrowserHelper launchUrlHelper, SageDialogService dialogService)
        {
            _launchUrlHelper = launchUrlHelper;
            _dialogService = dialogService;
            OkCommand = new DelegateCommand(() => RequestClose?.Invoke(new DialogResult(ButtonResult.OK)));
            NavigateToPortalCommand = new DelegateCommand(() => _launchUrlHelper.LaunchUrlInBrowser(null, _dialogService, _sageHrPortalUrl));
        }

        public event Action<IDialogResult> RequestClose;

        public ICommand OkCommand { get; }

        public ICommand NavigateToPortalCommand { get; }

        public string Title => ResourceHelper.GetString("HR.UploadOnlineP60s.Title") ?? string.Empty;

        public bool ShowPortalButton => !string.IsNullOrEmpty(_sageHrPortalUrl);

        public bool CanCloseDialog() => true;

        public void OnDialogClosed()
        {
        }

        public void OnDialogOpened(IDialogParameters parameters)
        {
            parameters.TryGetValue("SageHRPortalUrl", out _sageHrPortalUrl);
            RaisePropertyChanged(nameof(ShowPortalButton));
        }
    }
}
