/*
 * Lists payments that need attention across all payees, lets the user filter them by status and
 * dismiss their alerts. The base class runs the load through the function and callback defined
 * here; the callback replaces AllItems, notifies HasAnyDismissableItems and broadcasts
 * RefreshSummaryInfo. Dismissing marks the selected unsuppressed wrappers as suppressed, saves
 * them and sends them to SuppressAlert in one batch. It then raises the same notifications and
 * sends the same message. Select-all is judged only against rows whose selection is allowed.
 */
namespace SPS.UI.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Text;
    using Druid.MVVM.WPF.Services;
    using Druid.MVVM.WPF.View;
    using Druid.MVVM.WPF.ViewModel;
    using Druid.MVVM.WPF.Wrappers;
    using GalaSoft.MvvmLight.Command;
    using GalaSoft.MvvmLight.Messaging;
    using Common.UI;
    using Common.UI.Helpers;
    using Common.UI.Services;
    using Payments.AppServices.Interfaces;
    using SDK.API.Interfaces;
    using SPS.UI.Helpers;
    using SPS.UI.Messaging;
    using SPS.UI.Wrappers;
    using Telerik.Windows.Controls.GridView;
    using UK.Payroll.Common.Theme;

    public class IssuesToResolveViewModel : DataRefreshSingleGridViewModel<PaymentWrapper, PaymentDTO, PaymentFilterTypes>
    {
        private readonly IPaymentOperations _paymentOperations;

        private readonly IViewModelLocator _viewModelLocator;

        private readonly IViewProvider _viewProvider;

        private SingleWindowNavigationService _localNavService;

        private RelayCommand _dismisslertsCommand;

        private RelayCommand<PaymentWrapper> _showStatusInfoCommand;

        private RelayCommand<PaymentWrapper> _showMessageCommand;

        public IssuesToResolveViewModel(
            Druid.MVVM.WPF.Services.INavigationService ns, 
            IAppServicePayments paymentsService, 
            IViewModelLocator vml, 
            IViewProvider vp)
            : base(ns, false)  
        {
            // Only PaymentOperations is kept from the service.
            this._paymentOperations = paymentsService.PaymentOperations;
            this._viewModelLocator = vml;
            this._viewProvider = vp;
        }

        /// <summary>
        /// Payee name, employee reference and NI number are searchable because the rows come from
        /// many payees.
        /// </summary>
        protected override string[] GetSearchTerms()
        {
            return
                new[]
                    {
                            GetTypePropertyName<string>(x => x.PayeeName), 
                            GetTypePropertyName<int?>(x => x.EmployeeReference), 
                            GetTypePropertyName<string>(x => x.NINumber),
                            GetTypePropertyName<DateTime?>(x => x.DateToBePaid), 
                            GetTypePropertyName<string>(x => x.TaxPeriod), 
                            GetTypePropertyName<string>(x => x.StatusDescription), 
                            GetTypePropertyName<double>(x => x.Amount)
                        };
        }

        /// <summary>
        /// Same status choices as the payee view except Paid.
        /// </summary>
        protected override IEnumerable<PaymentFilterTypes> GetEnumTypesToFilterOn()
        {
            return new List<PaymentFilterTypes>
                       {
                           PaymentFilterTypes.All, 
                           PaymentFilterTypes.Failed, 
                           PaymentFilterTypes.Rejected, 
                           PaymentFilterTypes.RequiresApproval, 
                           PaymentFilterTypes.RequiresAuthorisation, 
                           PaymentFilterTypes.Query
                       };
        }

        protected override Func<DataServiceResult<IEnumerable<PaymentWrapper>>> InitialiseDataLoadFunction()
        {
            return () =>
                {
                    // Runs as the base loader's work step.
                    var r = this._paymentOperations.GetPaymentsWithIssuesToResolve();
                    var result =
                        WrapperFactory.WrapObjects(r.Data, dto => new PaymentWrapper(dto) { SelectionRestricted = true });
                    return new DataServiceResult<IEnumerable<PaymentWrapper>>(r.Validation, result);
                };
        }

        protected override Action<CallbackArgs<DataServiceResult<IEnumerable<PaymentWrapper>>>> InitialiseDataLoadedAction()
        {
            return r =>
                {
                    if (r.State == AsyncProcessorState.Successful && this.CheckDataResult(r.Result.Validation))
                    {
                        // A missing result becomes an empty collection; otherwise the loaded
                        // wrappers are copied in.
                        this.AllItems = r.Result == null
                                            ? new ObservableCollection<PaymentWrapper>()
                                            : new ObservableCollection<PaymentWrapper>(r.Result.Data);
                        // HasAnyDismissableItems is computed from FilteredItems and raises no
                        // change on its own, so it is notified after each reload.
                        this.RaisePropertyChanged(() => this.HasAnyDismissableItems);
                        // Tells listeners on the messenger to refresh their summary after the
                        // issue list changes.
                        this.MessengerInstance.Send<PaymentsMessagesEnum>(PaymentsMessagesEnum.RefreshSummaryInfo);

                    }
                };
        }

        protected override void OnSelectedItemsChanged()
        {
            // HasDismissableSelections depends on SelectedItems, so it is notified whenever the
            // selection changes.
            this.RaisePropertyChanged(() => this.HasDismissableSelections);
        }

        public string Title
        {
            get
            {
                return ResourceHelper.GetString("IssuesToResolveTitle");
            }
        }

        public override void Initialise(IView view)
        {
            // Quick fix to allow the data to get reloaded when the view is navigated to from another view
            this.InitialDataLoaded = false;

            base.Initialise(view);

            // Created after base initialisation; both alert commands rely on it.
            this._localNavService = new SingleWindowNavigationService(
                view,
                this._viewProvider,
                this._viewModelLocator,
                ServiceContainer.Instance.Resolve<IViewLookupService>());
        }

        /// <summary>
        /// All returns the list unchanged; any other filter keeps the payments whose Status appears
        /// in that filter's entry in PaymentsSummary.StatusFilters.
        /// </summary>
        protected override Func<IEnumerable<PaymentWrapper>, IEnumerable<PaymentWrapper>> Filter(PaymentFilterTypes filter, object tag = null)
        {
            return filter == PaymentFilterTypes.All
                       ? new Func<IEnumerable<PaymentWrapper>, IEnumerable<PaymentWrapper>>(l => l)
                       : (l => l.Where(p => PaymentsSummary.StatusFilters[filter].Contains(p.Status)));
        }

        public RelayCommand DismissAlertsCommand
        {
            get
            {
                return this._dismisslertsCommand
                       ?? (this._dismisslertsCommand = new RelayCommand(this.DismissAlerts));
            }
        }

        public bool HasAnyDismissableItems
        {
            get
            {
                // False when the filtered list is null or holds no dismissable payment.
                return this.FilteredItems != null && this.FilteredItems.Any(i => i.IsDismissable);
            }
        }

        protected override bool CheckAreAllSelected()
        {
            // Counts only filtered rows whose selection is allowed. For example, with 5 rows, 3 of
            // them allowed and 3 selected, the result is true. With no allowed rows the result is
            // false, so an empty grid never counts as all selected.
            var c = this.FilteredItems == null ? 0 : this.FilteredItems.Where(i => i.IsSelectionAllowed).Count();
            var cSel = this.SelectedItems.Count();

            return c != 0 && c == cSel;
        }

        public bool HasDismissableSelections
        {
            get
            {
                // True when at least one selected payment still has its alert active.
                return this.SelectedItems.Count(i => !i.IsAlertSuppressed) > 0;
            }
        }

        private void DismissAlerts()
        {
            // ToArray fixes the set now; a lazy query would be re-evaluated after the loop
            // suppressed these items and would hand SuppressAlert an empty list.
            var items = this.SelectedItems.Where(i => !i.IsAlertSuppressed).ToArray();

            if (items.Any())
            {
                foreach (var p in items)
                {
                    if (!p.IsAlertSuppressed)
                    {
                        // Each payment is deselected, marked suppressed and saved on its wrapper
                        // before the service call.
                        p.IsSelected = false;
                        p.IsAlertSuppressed = true;
                        p.Save();
                    }
                }

                // All dismissed DTOs go to the service in a single SuppressAlert call.
                this._paymentOperations.SuppressAlert(CommandOperation.Execute, items.Select(p => p.DTO).ToList());

                // Both flags depend on the suppression state just changed, so both are notified,
                // and the summary is asked to refresh.
                this.RaisePropertyChanged(() => this.HasAnyDismissableItems);
                this.RaisePropertyChanged(() => this.HasDismissableSelections);
                this.MessengerInstance.Send<PaymentsMessagesEnum>(PaymentsMessagesEnum.RefreshSummaryInfo);
            }
        }

        public RelayCommand<PaymentWrapper> ShowStatusInfoCommand
        {
            get
            {
                // Opens a payment alert view for the clicked payment through the local navigation
                // service.
                return this._showStatusInfoCommand ?? (this._showStatusInfoCommand = new RelayCommand<PaymentWrapper>(
                                                                                        pw =>
                                                                                            {
                                                                                                var vm = new PaymentMessageAlertViewModel(pw);
                                                                                                this._localNavService.ShowViewModel(vm);
                                                                                            }));
            }
        }

        public RelayCommand<PaymentWrapper> ShowMessageCommand
        {
            get
            {
                // Opens an information alert view for the clicked payment through the local
                // navigation service.
                return this._showMessageCommand ?? (this._showMessageCommand = new RelayCommand<PaymentWrapper>(
                                                                                   pw =>
                                                                                       {
                                                                                           var vm = new InfoMessageAlertViewModel(pw);
                                                                                           this._localNavService.ShowViewModel(vm);
                                                                                       }));
            }
        }

        /// <summary>
        /// Report name handed to the base class for this grid.
        /// </summary>
        protected override string ReportName
        {
            get
            {
                return "isstores.report";
            }
        }
        }
}
