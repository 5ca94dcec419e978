using System;
using System.Windows.Input;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Services.Dialogs;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Employees.HR.Interfaces;

namespace QuaviTia.Payroll.UI.Employees.HR.ViewModels
{
    /// <summary>
    /// Base of the dialogs that tell the outcome of an upload: a title, OK to close, and, when the
    /// HR portal's address is passed under "SageHRPortalUrl", a button that opens the portal.
    /// </summary>
    public abstract class UploadResultDialogViewModel : BindableBase, IDialogAware
    {
        private readonly ILaunchUrlInBrowserHelper _launchUrlHelper;
        private readonly SageDialogService _dialogService;
        private string _title;
        private string _sageHrPortalUrl;

        protected UploadResultDialogViewModel(ILaunchUrlInBrowserHelper launchUrlHelper, SageDialogService dialogService)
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
            protected set => SetProperty(ref _title, value);
        }

        public bool ShowPortalButton => !string.IsNullOrEmpty(_sageHrPortalUrl);

        public bool CanCloseDialog() => true;

        public void OnDialogClosed()
        {
        }

        public virtual void OnDialogOpened(IDialogParameters parameters)
        {
            parameters.TryGetValue("SageHRPortalUrl", out _sageHrPortalUrl);
            RaisePropertyChanged(nameof(ShowPortalButton));
        }
    }
}
