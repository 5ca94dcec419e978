/*
 * Shows a generic message dialog whose content comes from one IDialogParams object found under
 * "Parameters" when the dialog opens. Every display property is computed from that object, with a
 * default for each missing value, so one change notification for all properties refreshes the
 * whole view. Two commands close the dialog through RequestClose with OK or Cancel; the third
 * opens a help page and leaves the dialog open.
 */
using System;
using System.Windows.Input;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Services.Dialogs;
using QuaviTia.Payroll.UI.Common.Enums;
using QuaviTia.Payroll.UI.Common.Helpers;
using QuaviTia.Payroll.UI.Common.Interfaces;

namespace QuaviTia.Payroll.UI.Common.ViewModels
{
    /// <summary>
    /// The generic dialog: shows the texts of the IDialogParams passed under "Parameters" with one
    /// button (notification) or a confirm and a dismiss button (confirmation). Confirm closes with
    /// OK, dismiss with Cancel; "find out more" opens the redirect id's help page.
    /// </summary>
    public class DialogViewModel : BindableBase, IDialogAware
    {
        /// <summary>
        /// Null until OnDialogOpened finds "Parameters"; every property below falls back to a
        /// default while it is null.
        /// </summary>
        private IDialogParams _parameters;

        public DialogViewModel()
        {
            ConfirmCommand = new DelegateCommand(() => Close(ButtonResult.OK));
            DismissCommand = new DelegateCommand(() => Close(ButtonResult.Cancel));
            FindOutMoreCommand = new DelegateCommand(OnFindOutMore);
        }

        public event Action<IDialogResult> RequestClose;

        public ICommand ConfirmCommand { get; }

        public ICommand DismissCommand { get; }

        public ICommand FindOutMoreCommand { get; }

        public IDialogParams Parameters
        {
            get => _parameters;
            private set
            {
                SetProperty(ref _parameters, value);
                // An empty property name tells WPF bindings that all properties changed, which is
                // needed because Title, MainText and the rest are computed from _parameters and
                // raise no change of their own.
                RaisePropertyChanged(string.Empty);
            }
        }

        public string Title => _parameters?.Title ?? string.Empty;

        public string MainText => _parameters?.MainText;

        public string SubText => _parameters?.SubText;

        public bool HasSubText => !string.IsNullOrEmpty(SubText);

        public DialogType Type => _parameters?.Type ?? DialogType.None;

        /// <summary>
        /// Null or empty text falls back to "OK"; the dismiss text falls back to "Cancel" in the
        /// same way.
        /// </summary>
        public string ConfirmButtonText => string.IsNullOrEmpty(_parameters?.ConfirmButtonText) ? "OK" : _parameters.ConfirmButtonText;

        public string DismissButtonText => string.IsNullOrEmpty(_parameters?.DismissButtonText) ? "Cancel" : _parameters.DismissButtonText;

        /// <summary>
        /// Only the Confirmation button type shows the dismiss button; any other type, or no
        /// parameters, leaves the confirm button alone.
        /// </summary>
        public bool ShowDismissButton => _parameters?.ButtonType == DialogButtonType.Confirmation;

        public bool ShowFindOutMore => !string.IsNullOrEmpty(_parameters?.SageRedirectId);

        public bool UseExpander => _parameters?.UseExpander ?? false;

        public bool IsResizable => _parameters?.IsResizable ?? false;

        /// <summary>The dialog's width in pixels, from its size.</summary>
        public double Width => (double)(_parameters?.Size ?? DialogSize.Small);

        public bool CanCloseDialog() => true;

        public void OnDialogClosed()
        {
        }

        public void OnDialogOpened(IDialogParameters parameters)
        {
            // Without the key the view keeps its defaults: an empty title, type None, the small
            // width and the confirm button only.
            if (parameters != null && parameters.TryGetValue("Parameters", out IDialogParams dialogParams))
            {
                Parameters = dialogParams;
            }
        }

        private void Close(ButtonResult result)
        {
            RequestClose?.Invoke(new DialogResult(result));
        }

        private void OnFindOutMore()
        {
            var prefix = ResourceHelper.GetString("Sage.Redirect.Prefix");
            // A missing or empty prefix resource makes the link do nothing; otherwise the redirect
            // id is appended to the prefix to form the address.
            if (!string.IsNullOrEmpty(prefix))
            {
                UriHelper.BrowseTo(prefix + _parameters.SageRedirectId);
            }
        }
    }
}
