using System;
using System.Windows.Input;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Services.Dialogs;

namespace QuaviTia.Payroll.UI.Common.ViewModels
{
    /// <summary>
    /// Opens the HR portal at the address given, as the screen's module does (each module registers
    /// its own, over its browser helper).
    /// </summary>
    public delegate void LaunchPortal(string url);

    /// <summary>
    /// Base of the dialogs that tell the outcome of an upload: a title, OK to close, and, when the
    /// HR portal's address is passed under "SageHRPortalUrl", a button that opens the portal.
    /// </summary>
    public abstract class UploadResultDialogViewModel : BindableBase, IDialogAware
    {
        private string _title;
        private string _mainText;
        private string _message;
        private string _sageHrPortalUrl;

        protected UploadResultDialogViewModel(LaunchPortal launchPortal)
        {
            OkCommand = new DelegateCommand(() => RequestClose?.Invoke(new DialogResult(ButtonResult.OK)));
            NavigateToPortalCommand = new DelegateCommand(() => launchPortal(_sageHrPortalUrl));
        }

        public event Action<IDialogResult> RequestClose;

        public ICommand OkCommand { get; }

        public ICommand NavigateToPortalCommand { get; }

        public string Title
        {
            get => _title;
            protected set => SetProperty(ref _title, value);
        }

        public string MainText
        {
            get => _mainText;
            protected set => SetProperty(ref _mainText, value);
        }

        public string Message
        {
            get => _message;
            protected set => SetProperty(ref _message, value);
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
