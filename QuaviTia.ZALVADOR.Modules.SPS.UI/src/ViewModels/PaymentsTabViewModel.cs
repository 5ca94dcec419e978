/*
 * Drives the Payments tab. It keeps four sub-view descriptors and shows the selected one through
 * its own navigation service, and it loads three summary figures through lazily created async
 * properties: the total of payments to make, the total of payments with issues, and the issue
 * count. Initialise attaches those properties to their descriptors and starts them; afterwards, a
 * DataRefreshed general message or a PaymentsMessagesEnum.Refresh message restarts them with the
 * refresh flag. A successful issue count is also copied into Tag. Changing the selected descriptor
 * navigates only once the view is loaded, so OnViewLoaded re-applies the current or first
 * descriptor.
 */
using System.Collections.Generic;
using System.Linq;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using Payments.AppServices.Interfaces;
using Common.UI.Helpers;
using Common.UI.ViewModel;
using SDK.API.Interfaces.Enumerations;
using SPS.UI.Messaging;

namespace SPS.UI.ViewModels
{
    // This is the main Payments tab, which manages the sub-tab views (payments to make, payees, historic etc)
    public class PaymentsTabViewModel : PersistingViewModel
    {
        private SingleWindowNavigationService _localNavService;
        private readonly IViewModelLocator _viewModelLocator;
        private readonly IViewProvider _viewProvider;
        private readonly IPaymentOperations _paymentOps;
        /// <summary>
        /// Holds the most recent successful issue count.
        /// </summary>
        private int _tag;
        private AsyncProperty<int> _countOfIssuesProperty;
        private AsyncProperty<string> _sumOfPaymentsWithIssues;
        private AsyncProperty<string> _sumOfPaymentsToMake;
        /// <summary>
        /// -1 means no index has been selected yet.
        /// </summary>
        private int _selectedViewIndex = -1;
        private List<PaymentViewDescriptor> _paymentViews;
        private PaymentViewDescriptor _selectedPaymentViewDescriptor;

        public PaymentsTabViewModel(INavigationService ns, IViewProvider viewProvider,
            IViewModelLocator viewModelLocator, IAppServicePayments appService) : base(ns)
        {
            _paymentOps = appService.PaymentOperations;
            _viewProvider = viewProvider;
            _viewModelLocator = viewModelLocator;
            // The true argument is MvvmLight's receiveDerivedMessagesToo, so messages derived from
            // GeneralMessage also reach the handler.
            this.MessengerInstance.Register<GeneralMessage>(this, true, HandleGeneralMessage);
        }

        /// <summary>
        /// Uses GetViewDescriptor, so an id with no descriptor leaves the current selection
        /// unchanged.
        /// </summary>
        internal void SetSelectedViewDescriptor(PaymentViewEnum pve)
        {
            var desc = GetViewDescriptor(pve);
            if (desc != null) SelectedPaymentViewDescriptor = desc;
        }

        public string Header
        {
            get { return UK.Payroll.Common.Theme.ResourceHelper.GetString("PaymentsTabHeader"); }
        }

        public int Tag
        {
            get { return _tag; }
            private set { Set(() => Tag, ref _tag, value); }
        }

        public override void Initialise(IView view)
        {
            base.Initialise(view);
            _localNavService = new SingleWindowNavigationService(view, _viewProvider, _viewModelLocator);

            // Fetch the summary data:
            GetPaymentViewDescriptor(PaymentViewEnum.PaymentsToMake).Info = SumOfPaymentsToMake;
            // The IssuesToResolve descriptor carries both a formatted total in Info and the count
            // in Count.
            GetPaymentViewDescriptor(PaymentViewEnum.IssuesToResolve).Info = SumOfPaymentsWithIssues;
            GetPaymentViewDescriptor(PaymentViewEnum.IssuesToResolve).Count = CountOfIssuesProperty;

            // The first load passes no refresh flag; the message handlers below pass true.
            RefreshSummaryData();
            // Unregistering first means a repeated Initialise does not attach a second copy of the
            // handler.
            MessengerInstance.Unregister<PaymentsMessagesEnum>(this, HandleRefreshRequest);
            MessengerInstance.Register<PaymentsMessagesEnum>(this, HandleRefreshRequest);
        }

        private void HandleRefreshRequest(PaymentsMessagesEnum message)
        {
            if (message == PaymentsMessagesEnum.Refresh)
            {
                RefreshSummaryData(true);
            }
        }


        private void HandleGeneralMessage(GeneralMessage obj)
        {
            if (obj.MessageId == GeneralMessagesEnum.DataRefreshed)
            {
                RefreshSummaryData(true);
            }
        }

        /// <summary>
        /// All three figures are started together with the same flag.
        /// </summary>
        private void RefreshSummaryData(bool refresh = false)
        {
            SumOfPaymentsToMake.Start(refresh);
            SumOfPaymentsWithIssues.Start(refresh);
            CountOfIssuesProperty.Start(refresh);
        }

        public AsyncProperty<int> CountOfIssuesProperty
        {
            get
            {
                // The count comes from the service result's Data; when the load succeeds, the
                // value is also copied into Tag.
                return _countOfIssuesProperty ?? (_countOfIssuesProperty = new AsyncProperty<int>(() => _paymentOps.GetPaymentsWithIssuesToResolveCount().Data, ca =>
                {
                    if (ca.State == AsyncProcessorState.Successful) Tag = ca.Result;
                }));
            }
        }

        private AsyncProperty<string> SumOfPaymentsWithIssues
        {
            get
            {
                // The decimal total is formatted with "C", the current culture's currency format.
                return _sumOfPaymentsWithIssues ?? (_sumOfPaymentsWithIssues =
                           new AsyncProperty<string>(() => _paymentOps.GetSumOfPaymentsWithIssuesToResolve().Data.ToString("C"),
                               null));
            }
        }
        private AsyncProperty<string> SumOfPaymentsToMake
        {
            get
            {
                return _sumOfPaymentsToMake ?? (_sumOfPaymentsToMake = new AsyncProperty<string>(() =>
                {
            // Sums the amounts of payments in NotSubmittedStatusList. For example, amounts 10.50
            // and 4.25 give 14.75, formatted as currency; a null result or null Data gives zero
            // formatted as currency.
            var paymentsByState = _paymentOps.GetPaymentsByState(PaymentsToMakeViewModel.NotSubmittedStatusList);
                        if (paymentsByState != null && paymentsByState.Data != null) return paymentsByState.Data.Sum(p => System.Convert.ToDecimal(p.Amount)).ToString("C");

                        return string.Format("{0:C}", 0);
                    }, null));
            }
        }

        /// <summary>
        /// Unlike GetViewDescriptor, First throws InvalidOperationException when no descriptor has
        /// the id.
        /// </summary>
        private PaymentViewDescriptor GetPaymentViewDescriptor(PaymentViewEnum id)
        {
            return PaymentViews.First(v => v.ViewId == id);
        }

        public int SelectedViewIndex
        {
            get { return _selectedViewIndex; }
            set
            {
                if (Set(() => SelectedViewIndex, ref _selectedViewIndex, value))
                {
                    // When the index becomes 1 and nothing is selected yet, the first descriptor,
                    // PaymentsToMake, becomes the default.
                    if (value == 1 && SelectedPaymentViewDescriptor == null)
                    {
                        SelectedPaymentViewDescriptor = PaymentViews.First();
                    }
                }
            }
        }

        private PaymentViewDescriptor GetViewDescriptor(PaymentViewEnum pve)
        {
            return _paymentViews.FirstOrDefault(p => p.ViewId == pve);
        }

        public IEnumerable<PaymentViewDescriptor> PaymentViews
        {
            get
            {
                // The list is built once, and its order sets the default: PaymentsToMake is first.
                return _paymentViews ?? (_paymentViews = new List<PaymentViewDescriptor>
                {
                    new PaymentViewDescriptor(PaymentViewEnum.PaymentsToMake, typeof (PaymentsToMakeViewModel))
                    {
                        Title = UK.Payroll.Common.Theme.ResourceHelper.GetString("PaymentsToMakeTitle")
                    },
                    new PaymentViewDescriptor(PaymentViewEnum.IssuesToResolve, typeof (IssuesToResolveViewModel))
                    {
                        Title = UK.Payroll.Common.Theme.ResourceHelper.GetString("IssuesToResolveTitle")
                    },
                    new PaymentViewDescriptor(PaymentViewEnum.AllPaymentsByBatch, typeof (AllPaymentsByBatchViewModel))
                    {
                        Title = UK.Payroll.Common.Theme.ResourceHelper.GetString("AllPaymentsByBatchTitle")
                    },
                    new PaymentViewDescriptor(PaymentViewEnum.AllPaymentsByPayee, typeof (AllPaymentsByPayeeViewModel))
                    {
                        Title = UK.Payroll.Common.Theme.ResourceHelper.GetString("AllPaymentsByPayeeTitle")
                    }
                });
            }
        }


        protected override void OnViewLoaded(ViewLoadedEventArgs e)
        {
            base.OnViewLoaded(e);
            var desc = SelectedPaymentViewDescriptor ?? PaymentViews.First();
            // Reset this if its not null then set it to the current req'd value. this will force the view to lok at correct context.
            _selectedPaymentViewDescriptor = null;
            SelectedPaymentViewDescriptor = desc;
        }

        public override void OnClosed()
        {
            this.MessengerInstance.Unregister<PaymentsMessagesEnum>(this, HandleRefreshRequest);
            // The current sub-view is closed with a no-op callback, so its answer is ignored.
            _localNavService.CurrentView?.TryClose(b => { });
            base.OnClosed();
        }

        public PaymentViewDescriptor SelectedPaymentViewDescriptor
        {
            get { return _selectedPaymentViewDescriptor; }
            set
            {
                {
                    // IsBusy is set for the duration of the assignment and any navigation, and is
                    // cleared afterwards whether or not the value changed.
                    IsBusy = true;
                    if (Set(() => SelectedPaymentViewDescriptor, ref _selectedPaymentViewDescriptor, value))
                    {
                        // Before the view has loaded, the value is only stored; OnViewLoaded
                        // performs the navigation later.
                        if (value != null && IsViewLoaded)
                        {
                            var vmBase = _viewModelLocator.Resolve(value.ViewModelType) as ViewModelBase;
                            if (vmBase != null && _localNavService != null) _localNavService.ShowViewModel(vmBase);
                        }
                    }
                }
                IsBusy = false;
            }
        }
        
        public int WebHelpId => UK.Payroll.Common.Theme.ResourceHelper.GetInt32("WebHelp.Payments.PaymentsTab");
    }
}
