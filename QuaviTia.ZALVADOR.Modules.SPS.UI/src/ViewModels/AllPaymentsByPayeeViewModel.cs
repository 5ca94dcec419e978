/*
 * Shows the list of payees and, in a filterable and searchable grid, the payments of whichever
 * payee is selected. Loading runs in two stages. LoadData starts the payee loader, and that
 * loader's callback rebuilds Payees and sets SelectedPayee. The SelectedPayee setter then starts
 * the payments loader, whose callback fills AllItems and clears IsProcessing. The status and
 * message commands open alert view models through a navigation service that Initialise creates, so
 * Initialise must have run before either command executes.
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

    using SPS.UI.Helpers;
    using SPS.UI.Messaging;
    using SPS.UI.Wrappers;

    using Telerik.Windows.Controls.GridView;

    using UK.Payroll.Common.Theme;

    public class AllPaymentsByPayeeViewModel : DataRefreshSingleGridViewModel<PaymentWrapper, PaymentDTO, PaymentFilterTypes>
    {
        private readonly IViewModelLocator _viewModelLocator;

        private readonly IViewProvider _viewProvider;

        /// <summary>
        /// Built in Initialise from the view, so it stays null until then.
        /// </summary>
        private SingleWindowNavigationService _localNavService;

        private IAppServicePayments _appService;

        /// <summary>
        /// Created lazily on first read of PayeeDataLoader and reused for every later load.
        /// </summary>
        private AsyncProcessorBase _payeeDataLoader;

        /// <summary>
        /// Created lazily on first read of PaymentsForPayeeDataLoader and reused for every payee
        /// selection.
        /// </summary>
        private AsyncProcessorBase _paymentsForPayeeDataLoader;

        private IEnumerable<PayeeWrapper> _payees;

        /// <summary>
        /// Backing field for SelectedPayee; OnClosed clears it directly, without going through the
        /// setter.
        /// </summary>
        private PayeeWrapper _selectedPayee;

        private RelayCommand<PaymentWrapper> _showStatusInfoCommand;

        private RelayCommand<PaymentWrapper> _showMessageCommand;

        public AllPaymentsByPayeeViewModel(
            Druid.MVVM.WPF.Services.INavigationService ns, 
            IAppServicePayments appService, 
            IViewModelLocator vml, 
            IViewProvider vp)
            : base(ns, false)  
        {
            this._appService = appService;
            this._viewModelLocator = vml;
            this._viewProvider = vp;
        }

        /// <summary>
        /// Payee name, reference and NI number are not searched here, since every row shown belongs
        /// to the one selected payee.
        /// </summary>
        protected override string[] GetSearchTerms()
        {
            return
                new string[]
                    {
                    GetTypePropertyName<DateTime?>(x => x.DateToBePaid), 
                    GetTypePropertyName<string>(x => x.TaxPeriod), 
                    GetTypePropertyName<string>(x => x.StatusDescription), 
                    GetTypePropertyName<double>(x => x.Amount)
                };
        }

        /// <summary>
        /// Status filters offered for this grid; unlike the issues view, Paid is included.
        /// </summary>
        protected override IEnumerable<PaymentFilterTypes> GetEnumTypesToFilterOn()
        {
            return new List<PaymentFilterTypes>
                       {
                           PaymentFilterTypes.All, 
                           PaymentFilterTypes.Failed, 
                           PaymentFilterTypes.Paid, 
                           PaymentFilterTypes.Rejected, 
                           PaymentFilterTypes.RequiresApproval, 
                           PaymentFilterTypes.RequiresAuthorisation, 
                           PaymentFilterTypes.Query
                       };
        }

        public string Title
        {
            get
            {
                return ResourceHelper.GetString("AllPaymentsByPayeeTitle");
            }
        }

        public override void Initialise(IView view)
        {
            base.Initialise(view);

            // Built after base initialisation, so the commands open their alert views relative to
            // this view.
            this._localNavService = new SingleWindowNavigationService(
                view,
                this._viewProvider,
                this._viewModelLocator,
                ServiceContainer.Instance.Resolve<IViewLookupService>());
        }

        /// <summary>
        /// Clears the grid and starts only the payee load; payments load later, when the payee
        /// callback sets SelectedPayee.
        /// </summary>
        protected override void LoadData(bool refresh = false)
        {
            this.IsProcessing = true;
            this.AllItems = null;
            this.PayeeDataLoader.Start(refresh);
        }

        public override void OnClosed()
        {
            // Clearing the field rather than the property starts no payments load, and the old
            // payee's IsSelected is left as it is; on the next load there is no reference to keep,
            // so the first payee is chosen.
            this._selectedPayee = null;

            base.OnClosed();
        }

        public AsyncProcessorBase PayeeDataLoader
        {
            get
            {
                return this._payeeDataLoader ?? (this._payeeDataLoader =
                    new DataServiceAsyncProperty<IEnumerable<PayeeWrapper>>(
                        () =>
                            {
                                // Runs as the loader's work step, wrapping each DTO and carrying
                                // the service validation through to the callback.
                                var r = this._appService.PayeeOperations.GetPayees();
                                var result = WrapperFactory.WrapObjects<PayeeWrapper, PayeeDTO>(r.Data);

                                return new DataServiceResult<IEnumerable<PayeeWrapper>>(r.Validation, result);
                            },
                        r =>
                            {
                                // The list and selection are rebuilt only when the load succeeded
                                // and its validation passes the check.
                                if (r.State == AsyncProcessorState.Successful && this.CheckDataResult(r.Result.Validation))
                                {
                                    // Read before Payees is replaced, so the same payee can be
                                    // found again in the new list.
                                    var selectedReference = this.SelectedPayee?.EmployeeReference;

                                    // The payees are first ordered by first name and then sorted
                                    // by employee reference, so the list ends in reference order.
                                    var payees = new SortableObservableCollection<PayeeWrapper>(r.Result.Data.OrderBy(p => p.FirstName));
                                    payees.Sort(p => p.EmployeeReference);
                                    this.Payees = payees;

                                    if (selectedReference != null)
                                    {
                                        // Matches by reference, not by object, because the reload
                                        // creates new wrappers. For example, if reference 12 was
                                        // selected before a refresh, the new wrapper with
                                        // reference 12 is assigned; as a different object it
                                        // passes the setter's change check, so its payments
                                        // reload.
                                        var newPayee = this.Payees.FirstOrDefault(p => p.EmployeeReference == selectedReference);
                                        
                                        if (newPayee != null)
                                        {
                                            this.SelectedPayee = newPayee;
                                        }
                                        else
                                        {
                                            // The previous payee is gone, so the selection is
                                            // cleared and the setter shows an empty grid.
                                            this.SelectedPayee = null;
                                        }
                                    }

                                    if (this.SelectedPayee == null)
                                    {
                                        // Falls back to the first payee; this stays null when the
                                        // payee list is empty.
                                        this.SelectedPayee = this.Payees.FirstOrDefault();
                                    }

                                    // With no payee, no payments load will run, so the grid is
                                    // emptied and processing ends here instead.
                                    if (this.SelectedPayee == null)
                                    {
                                        this.AllItems = new ObservableCollection<PaymentWrapper>();
                                        this.IsProcessing = false;
                                    }
                                }
                            }));
            }
        }

        public AsyncProcessorBase PaymentsForPayeeDataLoader
        {
            get
            {
                // The loader takes the payee as its argument, and each Start supplies the payee to
                // load.
                return this._paymentsForPayeeDataLoader
                       ?? (this._paymentsForPayeeDataLoader =
                           new DataServiceAsyncProperty<PayeeWrapper, IEnumerable<PaymentWrapper>>(
                               payee =>
                                   {
                                       // Queries the service with the wrapped DTO of the payee
                                       // passed to Start.
                                       var r = this._appService.PaymentOperations.GetPaymentsForPayee(payee.DTO);
                                       var result = WrapperFactory.WrapObjects<PaymentWrapper, PaymentDTO>(r.Data);

                                       return new DataServiceResult<IEnumerable<PaymentWrapper>>(r.Validation, result);
                                   },
                               result =>
                                   {
                                       // A failed load or a failed validation leaves AllItems
                                       // null, as the setter left it.
                                       if (result.State == AsyncProcessorState.Successful && this.CheckDataResult(result.Result.Validation))
                                       {
                                           var r = result.Result.Data;
                                           // Null data becomes an empty collection, so the grid
                                           // shows no rows rather than nothing.
                                           this.AllItems = r == null ? new ObservableCollection<PaymentWrapper>() : new ObservableCollection<PaymentWrapper>(r);
                                       }

                                       // Runs on every outcome, ending the processing state set by
                                       // LoadData or by the SelectedPayee setter.
                                       this.IsProcessing = false;
                                   }));
            }
        }

        public IEnumerable<PayeeWrapper> Payees
        {
            get
            {
                return this._payees;
            }

            private set
            {
                // Private setter, so in this class only the payee loader's callback replaces the
                // list.
                this.Set(() => this.Payees, ref this._payees, value);
            }
        }

        public PayeeWrapper SelectedPayee
        {
            get
            {
                return this._selectedPayee;
            }

            set
            {
                // The old payee is deselected before the field changes, since afterwards only the
                // new value is held.
                if (value != this._selectedPayee)
                {
                    if (this._selectedPayee != null)
                    {
                        this._selectedPayee.IsSelected = false;
                    }
                }

                // Set returns true only when the value actually changed, so reselecting the same
                // payee triggers no reload.
                if (this.Set(() => this.SelectedPayee, ref this._selectedPayee, value))
                {
                    if (this._selectedPayee != null)
                    {
                        this._selectedPayee.IsSelected = true;
                        this.AllItems = null;
                        this.IsProcessing = true;
                        // AllItems is cleared and processing shown until the payments callback
                        // fills the grid and resets the flag.
                        this.PaymentsForPayeeDataLoader.Start(this._selectedPayee, true);
                    }
                    else
                    {
                        // With no payee selected, the grid shows an empty list and no load starts.
                        this.AllItems = new ObservableCollection<PaymentWrapper>();
                    }
                }
            }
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

        /// <summary>
        /// Opens a payment alert view for the clicked payment through the local navigation service.
        /// </summary>
        public RelayCommand<PaymentWrapper> ShowStatusInfoCommand
        {
            get
            {
                return this._showStatusInfoCommand ?? (this._showStatusInfoCommand = new RelayCommand<PaymentWrapper>(
                                                                                        pw =>
                                                                                            {

                                                                                                var vm = new PaymentMessageAlertViewModel(pw);
                                                                                                this._localNavService.ShowViewModel(vm);
                                                                                            }));
            }
        }

        /// <summary>
        /// Opens an information alert view for the clicked payment through the local navigation
        /// service.
        /// </summary>
        public RelayCommand<PaymentWrapper> ShowMessageCommand
        {
            get
            {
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
                return "paybypayee.report";
            }
        }
    }
}
