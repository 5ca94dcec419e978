/*
 * Lists payment batches and drills into the payments of whichever batch is selected. LoadData
 * starts the batch loader, and its callback rebuilds Batches, then restores the earlier selection
 * by reference or falls back to the first batch. Setting SelectedBatch clears the grid and starts
 * the per-batch loader with the batch id. That loader's callback copies the fetched payments onto
 * the selected batch and fills AllItems, which the base class searches and filters by status. The
 * status and message commands open alerts through a navigation service built in Initialise, so
 * Initialise must run before either command executes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using Common.UI.Helpers;
using Common.UI.Services;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.ViewModel;
using Druid.MVVM.WPF.Wrappers;
using GalaSoft.MvvmLight.Command;
using Payments.AppServices.Interfaces;
using SDK.API.Interfaces.Enumerations;
using SPS.UI.Helpers;
using SPS.UI.Wrappers;

namespace SPS.UI.ViewModels
{
    public class AllPaymentsByBatchViewModel : DataRefreshSingleGridViewModel<PaymentWrapper, PaymentDTO, PaymentFilterTypes>

    {
        private readonly IViewModelLocator _viewModelLocator;
        private readonly IViewProvider _viewProvider;


        /// <summary>
        /// Null until Initialise runs, and both alert commands depend on it.
        /// </summary>
        private SingleWindowNavigationService _localNavService;

        private readonly IPaymentOperations _paymentOperations;

        /// <summary>
        /// Created lazily by BatchesDataLoader and then reused, so every LoadData restarts the same
        /// processor.
        /// </summary>
        private AsyncProcessorBase _batchesDataLoader;

        private AsyncProcessorBase _batchePaymentsDataLoader;

        #region Internal Fields

        private ObservableCollection<BatchPaymentWrapper> _batches;

        private BatchPaymentWrapper _selectedBatch;

        private RelayCommand<PaymentWrapper> _showStatusInfoCommand;

        private RelayCommand<PaymentWrapper> _showMessageCommand;
        #endregion

        #region CTOR

        /// <summary>
        /// Only stores dependencies; nothing is fetched until LoadData runs.
        /// </summary>
        public AllPaymentsByBatchViewModel(INavigationService ns, IAppServicePayments appService, IViewModelLocator vml, IViewProvider vp) : base(ns, false)
        {
            _paymentOperations = appService.PaymentOperations;
            _viewModelLocator = vml;
            _viewProvider = vp;

         }

        /// <summary>
        /// Names of the PaymentWrapper properties the base search matches against, taken from
        /// expressions rather than string literals.
        /// </summary>
        protected override string[] GetSearchTerms()
        {
            return new string[]{
                base.GetTypePropertyName((PaymentWrapper x) => x.PayeeName),
                base.GetTypePropertyName((PaymentWrapper x) => x.EmployeeReference),
                base.GetTypePropertyName((PaymentWrapper x) => x.NINumber),
                base.GetTypePropertyName((PaymentWrapper x) => x.DateToBePaid),
                base.GetTypePropertyName((PaymentWrapper x) => x.TaxPeriod),
                base.GetTypePropertyName((PaymentWrapper x) => x.StatusDescription),
                base.GetTypePropertyName((PaymentWrapper x) => x.Amount)
            };
        }

        /// <summary>
        /// Each entry other than All must be a key in PaymentsSummary.StatusFilters, because Filter
        /// indexes it directly.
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

        /// <summary>
        /// The refresh flag is not used: batches are always refetched, and payments reload through
        /// the SelectedBatch setter.
        /// </summary>
        protected override void LoadData(bool refresh = false)
        {
            BatchesDataLoader.Start();
        }
        #endregion


        #region Data Providers

        public AsyncProcessorBase BatchesDataLoader
        {
            // The first lambda fetches the batches and wraps each DTO with the payment operations;
            // the second lambda handles completion.
            get { return _batchesDataLoader ?? (_batchesDataLoader = new DataServiceAsyncProperty<IEnumerable<BatchPaymentWrapper>>(() =>
                {
                    var result = _paymentOperations.GetBatches();                  
                    var wrappers = WrapperFactory.WrapObjects<BatchPaymentWrapper, BatchPaymentDTO>(result.Data, dto => new BatchPaymentWrapper(dto, _paymentOperations));

                    return new DataServiceResult<IEnumerable<BatchPaymentWrapper>>(result.Validation, wrappers);
                },
                (CallbackArgs<DataServiceResult<IEnumerable<BatchPaymentWrapper>>> r) =>
                {
                    // On failure or failed validation, Batches and the current selection are left
                    // as they were.
                    if (r.State == AsyncProcessorState.Successful && this.CheckDataResult(r.Result.Validation))
                    {
                        // The reference is captured before Batches is replaced, because the
                        // reloaded wrappers are new objects that cannot be matched by identity.
                        var selectedBatch = SelectedBatch;
                        string selectedReference = string.Empty;

                        if (selectedBatch != null)
                        {
                            selectedReference = selectedBatch.Reference;
                        }

                        Batches = new ObservableCollection<BatchPaymentWrapper>(r.Result.Data);

                        // An empty reference means nothing was selected before the reload.
                        if (selectedReference.Length > 0)
                        {
                            // Matching ignores case, so a previous selection of "B12" is restored
                            // from a reloaded batch whose reference is "b12".
                            var reSelectedBatch = Batches.FirstOrDefault(b => string.Compare(b.Reference, selectedReference, StringComparison.OrdinalIgnoreCase) == 0);
                            if (reSelectedBatch != null)
                            {
                                SelectedBatch = reSelectedBatch;
                            }
                            else
                            {
                                // Clearing the selection empties the grid, and the check below
                                // then picks the first batch.
                                SelectedBatch = null;
                            }
                        }

                        // Covers both no earlier selection and a batch that has vanished; if the
                        // list is empty, the selection stays null and the grid stays empty.
                        if (SelectedBatch == null)
                        {
                            SelectedBatch = Batches.FirstOrDefault();
                        }
                    }
              })); }
        }

        public AsyncProcessorBase BatchesPaymentsDataLoader
        {
            get
            {
                // Keyed by batch Id, this refetches the whole batch instead of using the list
                // wrapper, and initialises the new wrapper before returning it.
                return _batchePaymentsDataLoader ?? (_batchePaymentsDataLoader = new DataServiceAsyncProperty<int, BatchPaymentWrapper>((id) =>
                {
                    var result = _paymentOperations.GetBatchById(id);
                    var wrapper = new BatchPaymentWrapper(result.Data, _paymentOperations);
                    wrapper.Initialise(null);
                    return new DataServiceResult<BatchPaymentWrapper>(result.Validation, wrapper);
                },
                (CallbackArgs<DataServiceResult<BatchPaymentWrapper>> r) =>
                {
                    var done = false;
                    // The selection is checked again because it may have been cleared while the
                    // fetch was running.
                    if (r.State == AsyncProcessorState.Successful && this.CheckDataResult(r.Result.Validation) && _selectedBatch != null && r.Result.Data != null)
                    {
                        _selectedBatch.Payments = r.Result.Data.Payments;
                        AllItems = new ObservableCollection<PaymentWrapper>(_selectedBatch.PaymentWrappers);
                        done = true;
                    }

                    // Any failure leaves an empty grid rather than stale rows from an earlier
                    // batch.
                    if (!done)
                    {
                        AllItems = new ObservableCollection<PaymentWrapper>();
                    }
                }));
            }
        }
        #endregion 


        public override void Initialise(Druid.MVVM.WPF.View.IView view)
        {
            base.Initialise(view);

            // The navigation service is scoped to this view and is used by the alert commands.
            _localNavService = new SingleWindowNavigationService(view, _viewProvider, _viewModelLocator, ServiceContainer.Instance.Resolve<IViewLookupService>());
        }

        #region Properties

        public ObservableCollection<BatchPaymentWrapper> Batches
        {
            get { return _batches; }
            private set
            {
                Set(() => this.Batches, ref _batches, value);
            }
        }

        public string Title
        {
            // The title is looked up from resources by key on every read.
            get { return UK.Payroll.Common.Theme.ResourceHelper.GetString("AllPaymentsByBatchTitle"); }
        }

        #endregion 

        /// <summary>
        /// The tag argument is ignored; All returns the sequence unchanged.
        /// </summary>
        protected override Func<IEnumerable<PaymentWrapper>, IEnumerable<PaymentWrapper>> Filter(PaymentFilterTypes filter, object tag = null)
        {

            if (filter == PaymentFilterTypes.All)
            {
                return li => li;
            }

            // Keeps only payments whose Status is in the status set mapped to the chosen filter.
            return li => li.Where(p => PaymentsSummary.StatusFilters[filter].Contains(p.Status));
        }


        /// <summary>
        /// Selected batch. This is just used for drill-down. You cannot authorise etc from this screen. 
        /// </summary>
        public BatchPaymentWrapper SelectedBatch
        {
            get { return _selectedBatch; }
            set
            {
                // The old batch is unflagged before the swap, so at most one batch shows as
                // selected.
                if (value != _selectedBatch && _selectedBatch != null)
                {
                    _selectedBatch.IsSelected = false;
                }

                // Set reports whether the value changed, so IsSelected is only raised on a real
                // change.
                if (Set(() => this.SelectedBatch, ref _selectedBatch, value) && _selectedBatch != null)
                {
                    _selectedBatch.IsSelected = true;
                }

                // The grid is cleared and the reload started on every assignment, even of the same
                // batch, so reassigning a batch refreshes its payments.
                AllItems = new ObservableCollection<PaymentWrapper>();

                // When the selection is null, no load runs and the grid stays empty.
                if (_selectedBatch != null)
                {
                    BatchesPaymentsDataLoader.Start(_selectedBatch.Id);
                }
            }
        }

        public RelayCommand<PaymentWrapper> ShowStatusInfoCommand
        {
            get
            {
                return _showStatusInfoCommand ?? (_showStatusInfoCommand = new RelayCommand<PaymentWrapper>(pw =>
                {
                    // The clicked row's wrapper is handed to the alert and shown in this view's
                    // own window.
                    var alert = new PaymentMessageAlertViewModel(pw);
                    _localNavService.ShowViewModel(alert);
                }));
            }
        }

        public RelayCommand<PaymentWrapper> ShowMessageCommand
        {
            get
            {
                return _showMessageCommand ?? (_showMessageCommand = new RelayCommand<PaymentWrapper>(pw =>
                {
                    // Same pattern as the status command, but this opens the info message alert.
                    var alert = new InfoMessageAlertViewModel(pw);
                    _localNavService.ShowViewModel(alert);
                }));
            }
        }


        protected override string ReportName
        {
            get
            {
                // The report template shared by print, email and export.
                return "paybybat.report";
            }
        }

        protected override void OnPrint()
        {
            // Reports cover only the selected batch, not every batch in the list.
            this.DoPrint(ReportName, SelectedBatchList);
        }

        protected override void OnEmail()
        {
            this.DoEmail(ReportName, SelectedBatchList); 
        }

        protected override void OnExport()
        {
            this.DoExport(ReportName, SelectedBatchList);
        }

        /// <summary>
        /// Always a one-element list, which holds null if no batch is selected.
        /// </summary>
        private IEnumerable<BatchPaymentWrapper> SelectedBatchList
        {
            get 
            {
                return new List<BatchPaymentWrapper>{SelectedBatch}; 
             }
        }
    }
}
