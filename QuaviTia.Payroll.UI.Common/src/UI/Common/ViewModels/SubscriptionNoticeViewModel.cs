/*
 * Shows a Prism dialog that invites the user to subscribe to online services. The Yes and Maybe
 * commands each store the user's choice in UserDecision and then raise RequestClose. When the
 * dialog closes, a Yes choice builds an address from two resource strings and opens it with
 * Process.Start.
 */
using System;
using System.Diagnostics;
using System.Windows.Input;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Services.Dialogs;
using QuaviTia.Payroll.UI.Common;

namespace QuaviTia.Payroll.UI.Common.ViewModels
{
    public class SubscriptionNoticeViewModel : BindableBase, IDialogAware
    {
        /// <summary>
        /// Defaults to No, so closing the dialog without pressing either button opens no page.
        /// </summary>
        public SubscriptionNoticeWindowResult UserDecision { get; set; } = SubscriptionNoticeWindowResult.No;

        public SubscriptionNoticeViewModel()
        {
            MaybeCommand = new DelegateCommand(OnMaybe);
            YesCommand = new DelegateCommand(OnYes);
        }

        public event Action<IDialogResult> RequestClose;

        #region Properties

        public ICommand MaybeCommand { get; set; }
        public ICommand YesCommand { get; set; }

        public string Title => "Subscribe to Online Services";

        #endregion

        #region Functions
        public bool CanCloseDialog() => true;

        public void OnDialogClosed() //Open the subscription web page if user wants to subscribe.
        {
            if (UserDecision == SubscriptionNoticeWindowResult.Yes)
            {
                string keypath = ResourceHelper.GetString("Help.SubscribeUrl.RedirectId");
                // The redirect prefix resource is joined directly to the redirect id. The Uri
                // constructor throws if the joined text is not a valid absolute URI.
                var address = new Uri(ResourceHelper.GetString("Sage.Redirect.Prefix") + keypath);
                ProcessStartInfo processStart = new ProcessStartInfo(address.AbsoluteUri);
                Process.Start(processStart);
            }
        }

        public void OnDialogOpened(IDialogParameters parameters)
        {
            // empty as we don't need to inject anything here
        }

        private void OnYes()
        {
            UserDecision = SubscriptionNoticeWindowResult.Yes;
            // Null is passed as the dialog result, so the choice is carried only in UserDecision.
            RequestClose?.Invoke(null);
        }

        private void OnMaybe()
        {
            // Maybe closes the dialog like Yes does, but because it is not Yes, OnDialogClosed
            // opens nothing.
            UserDecision = SubscriptionNoticeWindowResult.Maybe;
            RequestClose?.Invoke(null);
        }
        #endregion
    }
}
