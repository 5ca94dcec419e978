/*
 * Shows the prerequisites for turning on salary payments as three bound items, each with its own
 * action: open an account page, link payroll to a dataset, or find out more. Linking opens
 * LinkAccountViewModel and then raises CanLaunchPayments, which queries the payments settings each
 * time it is read. LaunchPaymentsCommand opens the payments module view. Cancelling while payments
 * are not enabled asks the user to confirm before closing.
 */
namespace SPS.UI.ViewModels
{
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Input;

    using Druid.MVVM.WPF.Services;
    using Druid.MVVM.WPF.ViewModel;

    using GalaSoft.MvvmLight.Command;

    using Helpers;

    using Payments.AppServices.Interfaces;

    using UK.Payroll.Common.Theme;

    using Common.UI;
    using Common.UI.ViewModel;
    using SDK.API.Interfaces;

    public class PaymentSettingsBeforeViewModel : PersistingViewModel
    {
        private IAppServicePayments _paymentsService;
        private IDialogService _dialogService;
        /// <summary>
        /// The list is built the first time DialogBindingList is read and reused after that.
        /// </summary>
        private IEnumerable<PrerequisiteItem> _dialogBindingList;

        public ICommand LaunchPaymentsCommand { get; private set; }

        public PaymentSettingsBeforeViewModel(INavigationService ns, IDialogService ds, IAppServicePayments paymentsService)
            : base(ns)
        {
            this._paymentsService = paymentsService;
            this._dialogService = ds;
            // No can-execute predicate is given, so the command is always enabled;
            // CanLaunchPayments is exposed separately for binding.
            LaunchPaymentsCommand = new RelayCommand(this.LaunchPayments);
        }

        public IEnumerable<PrerequisiteItem> DialogBindingList
        {
            get
            {
                if (this._dialogBindingList == null)
                {
                    var url = ResourceHelper.GetString("OpenOnlineAccountUrl");

                    // Each item gets a number, two resource text lines, an empty string, an
                    // optional tooltip (null for the third item) and a callback that runs DoItNow
                    // with its action.
                    this._dialogBindingList = new List<PrerequisiteItem>
                                                  {
                                                      new PrerequisiteItem(1, ResourceHelper.GetString("PreReq1Line1"), ResourceHelper.GetString("PreReq1Line2"), string.Empty, ResourceHelper.GetString("PreReq1Tooltip"), () => this.DoItNow(DoItNowAction.OpenAccount)),
                                                      new PrerequisiteItem(2, ResourceHelper.GetString("PreReq2Line1"), ResourceHelper.GetString("PreReq2Line2"), string.Empty, ResourceHelper.GetString("PreReq2Tooltip"), () => this.DoItNow(DoItNowAction.LinkPayroll)),
                                                      new PrerequisiteItem(3, ResourceHelper.GetString("PreReq3Line1"), ResourceHelper.GetString("PreReq3Line2"), string.Empty, null, () => this.DoItNow(DoItNowAction.FindOutMore))
                                                  };
                }
                return this._dialogBindingList;
            }
        }

        private void DoItNow(DoItNowAction doItNowAction)
        {
            switch (doItNowAction)
            {
                case DoItNowAction.OpenAccount:
                    WebRedirects.NavigateTo(WebRedirectIDEnum.SignUpForSagePaymentsAccount);
                    break;
                case DoItNowAction.LinkPayroll:
                    // CanLaunchPayments is raised right after the link view is shown, so bindings
                    // query the service again to see whether payments are now enabled.
                    this.ShowViewModel<LinkAccountViewModel>(true, false);
                    this.RaisePropertyChanged(() => this.CanLaunchPayments);
                    break;
                case DoItNowAction.FindOutMore:
                    WebRedirects.NavigateTo(WebRedirectIDEnum.FindOutMore);
                    break;
                // Any other action value does nothing.
                default:
                    break;
            }
        }

        public void LaunchPayments()
        {
            this.ShowViewModel<PaymentsModuleViewModel>(true, false);
        }

        public bool CanLaunchPayments
        {
            get
            {
                // Calls the service on every read. The result is false when the query fails
                // validation or reports payments as disabled.
                var e = this._paymentsService.SettingsOperations.IsPaymentsEnabled();
                return (e.Validation.Succeeded && e.Data);
            }
        }

        protected override void OnCancel()
        {
            // Confirmation is asked only when payments are not enabled, and answering No leaves
            // the view open. The return skips the direct close below.
            if (!CanLaunchPayments)
            {
                this._dialogService.ShowMessage(this.View, new QuestionMessageArgs("Sage 50 Payroll Payments Module", "You have not enabled Salary Payments.  Are you sure you want to close?", ma =>
                                                                                                                                                                                   {
                                                                                                                                                                                       if (ma.Result == MessageResultEnum.Yes)
                                                                                                                                                                                       {
                                                                                                                                                                                           this.RequestCloseAction(a => { });
                                                                                                                                                                                       }
                                                                                                                                                                                   }, MessageBoxButton.YesNo));
                return;
            }

            this.RequestCloseAction(a => { });
        }
    }
}
