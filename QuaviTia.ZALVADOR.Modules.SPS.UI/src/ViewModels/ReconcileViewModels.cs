/*
 * Drives a payee-to-employee reconciliation screen made of two grids that talk to each other
 * through the messenger. The payees grid loads the payees to reconcile and sends each payee the
 * user selects. The employees grid answers by showing suggested employees or all employees for
 * that payee, and it sends back the chosen employee reference, which the payees grid writes onto
 * its selected payee. The tab view model resolves both grids from the service container, registers
 * them in Initialise and unregisters them in OnClosed. Its save command passes every payee that
 * has a reference to a send view and reloads everything in that view's callback.
 */
using Druid.MVVM.WPF.ViewModel;
using Druid.MVVM.WPF.Wrappers;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using UK.Payroll.Common.Theme;
using Common.UI.Helpers;
using Common.UI.Interfaces;
using Common.UI.Services;
using Common.UI.ViewModel;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Payments.AppServices.Interfaces;
using SDK.API.Interfaces;
using SPS.UI.Helpers;
using SPS.UI.Messaging;
using SPS.UI.Wrappers;

namespace SPS.UI.ViewModels
{
    public class ReconcilePayeesViewModel : DataRefreshSingleGridViewModel<MatchablePayeeWrapper, MatchablePayeeDTO, ReconcilePaymentsFilterTypes>, ISelectedItemsViewModel
    {
        private readonly IPayeeOperations _payeeOperations;
        private bool _hideMatched;
        /// <summary>
        /// HideMatched puts this non-empty text into the free search filter. SearchItems never
        /// compares the text itself; it only checks that the term is non-empty, so any non-empty
        /// term hides payees that already have a reference.
        /// </summary>
        private static readonly string _match = "Match";
        #region Constructor

        public ReconcilePayeesViewModel(INavigationService ns, IAppServicePayments appService)
            : base(ns, true)
        {
            _payeeOperations = appService.PayeeOperations;
        }

        #endregion

        public bool HideMatched
        {
            get
            {
                return _hideMatched;
            }

            set
            {
                // Set returns true only when the value really changes. Turning the option on puts
                // the marker text in the filter, and turning it off clears the filter.
                if (Set(() => HideMatched, ref _hideMatched, value))
                {
                    FreeSearchFilter = value ? _match : string.Empty;
                }
            }
        }

        protected override Func<IEnumerable<MatchablePayeeWrapper>, IEnumerable<MatchablePayeeWrapper>>
            Filter(ReconcilePaymentsFilterTypes filter, object tag = null)
        {
            // No filter type narrows the payees; the list passes through unchanged.
            return filteredList => filteredList;
        }

        protected override IEnumerable<MatchablePayeeWrapper> SearchItems(
            IEnumerable<MatchablePayeeWrapper> list,
            string searchTerm)
        {
            var returnList = list;
            if (!string.IsNullOrEmpty(searchTerm))
            {
                // Only payees without an employee reference are kept. For example, payees with
                // references 5, null and 7 leave only the null one.
                returnList = list.Where(i => !i.EmployeeReference.HasValue);

                // When the selected payee is filtered out, only its IsSelected flag is cleared;
                // SelectedItem itself is left as it is here.
                if (SelectedItem != null && !returnList.Contains(SelectedItem))
                {
                    SelectedItem.IsSelected = false;
                }
            }

            return returnList;
        }

        public bool NoData => !FilteredItems.Any();

        protected override void OnSelectedItemChanged()
        {
            // The payee, possibly null, goes to the employees grid, whose HandleMessage switches
            // the employee list to that payee.
            MessengerInstance.Send(SelectedItem, ReconcileMessagesEnum.ReconcilePayeeSelected);
        }

        public void RegisterForMessages()
        {
            // Unregistering first means that calling this again does not add a second handler.
            MessengerInstance.Unregister<int?>(this, ReconcileMessagesEnum.ReconcileEmployeeSelected,
                HandleEmployeeSelection);
            MessengerInstance.Register<int?>(this, ReconcileMessagesEnum.ReconcileEmployeeSelected,
                HandleEmployeeSelection);

            // Stale payees are cleared before the reload, and LoadData is told whether the first
            // load has already happened.
            AllItems?.Clear();
            IsInitialised = true;

            LoadData(!InitialDataLoaded);
        }

        public void UnregisterForMessages()
        {
            IsInitialised = false;
            MessengerInstance.Unregister<int?>(this, ReconcileMessagesEnum.ReconcileEmployeeSelected,
                HandleEmployeeSelection);
            // Any payee load still running is cancelled, so its callback cannot fill a closed tab.
            DataLoader.Cancel();
        }

        protected override Func<DataServiceResult<IEnumerable<MatchablePayeeWrapper>>> InitialiseDataLoadFunction()
        {
            return () =>
            {
                IResult<ICollection<MatchablePayeeDTO>> data = _payeeOperations.GetPayeesForReconciliation();
                IEnumerable<MatchablePayeeWrapper> payees = WrapperFactory.WrapObjects<MatchablePayeeWrapper, MatchablePayeeDTO>(data.Data);

                return new DataServiceResult<IEnumerable<MatchablePayeeWrapper>>(data.Validation, payees);
            };
        }

        protected override Action<CallbackArgs<DataServiceResult<IEnumerable<MatchablePayeeWrapper>>>>
            InitialiseDataLoadedAction()
        {
            return r =>
            {
                // A cancelled or failed load changes nothing. NoData is not raised and no refresh
                // message is sent.
                if (r.State != AsyncProcessorState.Successful)
                {
                    return;
                }

                // Only a result that passes the validation check replaces AllItems. A failing one
                // still raises NoData and still sends the refresh message.
                if (this.CheckDataResult(r.Result.Validation))
                {
                    AllItems = r.Result != null
                        ? new ObservableCollection<MatchablePayeeWrapper>(r.Result.Data)
                        : new ObservableCollection<MatchablePayeeWrapper>();

                    // Selection is restored to the first reloaded payee that already carries the
                    // IsSelected flag.
                    MatchablePayeeWrapper selected = FilteredItems.FirstOrDefault(i => i.IsSelected);
                    if (selected != null)
                    {
                        SelectedItem = selected;
                    }
                }

                RaisePropertyChanged(() => NoData);
                // A null payee is sent as a refresh. The employees grid's HandleRefresh then drops
                // its cached lists and its matched references.
                MessengerInstance.Send((MatchablePayeeWrapper)null, ReconcileMessagesEnum.ReconcileRefreshed);
            };
        }

        /// <summary>
        /// Writes the reference chosen in the employees grid onto the selected payee, or null when
        /// the employee is deselected. Nothing happens when no payee is selected.
        /// </summary>
        private void HandleEmployeeSelection(int? selectedEmployee)
        {
            if (SelectedItem != null)
            {
                SelectedItem.EmployeeReference = selectedEmployee;
            }
        }
    }

    /// <summary>
    /// Lists the candidate employees for the current payee, either server suggestions or every
    /// employee. Both lists are cached and reused until a payee change or a refresh clears them.
    /// </summary>
    public class ReconcileEmployeesViewModel : SingleGridViewModel<EmployeeWrapper, MatchablePayeeDTO, ReconcilePayrollFilterTypes>, ISelectedItemsViewModel
    {
        private readonly IAppServicePayments _paymentsService;
        private MatchablePayeeWrapper _currentPayee;
        /// <summary>
        /// Holds the reference the payee had when it became current, before the user changed it.
        /// HandleMessage uses it to free that employee when the payee is left with no selection.
        /// </summary>
        private int? _currentPayeeReference;
        private bool _showAll;
        /// <summary>
        /// Set while SetActiveItems replaces the list, so that selection changes made there are not
        /// sent back to the payees grid as a user choice.
        /// </summary>
        private bool _settingActiveItems;
        private AsyncProcessorBase _requestSuggestedEmployeeData;
        private List<EmployeeWrapper> _suggestedEmployees = new List<EmployeeWrapper>();
        private List<EmployeeWrapper> _allEmployees = new List<EmployeeWrapper>();
        /// <summary>
        /// Holds the employee references already given to payees that were visited in this session.
        /// Those employees are marked unavailable for other payees, and the list is cleared on
        /// refresh.
        /// </summary>
        private readonly List<int?> _matched = new List<int?>();
        private bool _showSuggestions = true;

        #region Constructor
        public ReconcileEmployeesViewModel(INavigationService ns, IAppServicePayments service) : base(ns, true)
        {
            _paymentsService = service;
        }
        /// <summary>
        /// Gives the names of the employee properties that the base free search is handed to match
        /// against.
        /// </summary>
        protected override string[] GetSearchTerms()
        {
            return new[]
            {
                GetTypePropertyName<string>(x => x.Name),
                GetTypePropertyName<int?>(x => x.EmployeeReference),
                GetTypePropertyName<string>(x => x.NiNumber),
                GetTypePropertyName<string>(x => x.SortCode),
                GetTypePropertyName<string>(x => x.AccountNumber)
            };
        }

        #endregion

        public bool NoPayee
        {
            get
            {
                return _currentPayee == null;
            }
        }

        public bool NoData
        {
            get
            {
                return !FilteredItems.Any();
            }
        }

        public bool ShowSuggestions
        {
            get
            {
                return _showSuggestions;
            }

            set
            {
                if (Set(() => ShowSuggestions, ref _showSuggestions, value))
                {
                    // Turning suggestions on with a payee present cancels the all-employees load.
                    // Suggestions are fetched if none are cached; otherwise the cached ones are
                    // shown. Turning the option off does nothing here.
                    if (value && _currentPayee != null)
                    {
                        DataLoader.Cancel();
                        if (_suggestedEmployees.Count == 0)
                        {
                            FilteredItems.Clear();
                            StartSuggestedEmployeeData(_currentPayee);
                        }
                        else
                        {
                            SetActiveItems(_suggestedEmployees);
                        }
                    }
                }
            }
        }

        public bool ShowAll
        {
            get
            {
                return _showAll;
            }

            set
            {
                if (Set(() => ShowAll, ref _showAll, value))
                {
                    if (value && _currentPayee != null)
                    {
                        // A suggestion request still running is cancelled so that its callback
                        // cannot replace the all-employees list afterwards.
                        RequestSuggestedEmployeeData.Cancel();
                        ShowAllEmployeeData();
                    }
                }
            }
        }

        /// <summary>
        /// Shows a list, reselects the current payee's employee and marks availability. For
        /// example, with payee reference 12 and matched {12, 30}, employee 12 is selected and
        /// available because it is the payee's own, 30 is unavailable, and 41 is available.
        /// </summary>
        private void SetActiveItems(List<EmployeeWrapper> active)
        {
            _settingActiveItems = true;

            EmployeeWrapper selected = null;

            if (_currentPayee != null)
            {
                selected = active.FirstOrDefault(i => i.EmployeeReference == _currentPayee.EmployeeReference);
                if (selected != null)
                {
                    selected.IsSelected = true;
                }
            }

            foreach (EmployeeWrapper em in active)
            {
                em.AvailableForMatch = !_matched.Contains(em.EmployeeReference) ||
                                       (_currentPayee != null &&
                                        _currentPayee.EmployeeReference == em.EmployeeReference);
            }

            // The old selection's flag is cleared before AllItems is replaced, so no stale item
            // stays highlighted.
            if (SelectedItem != null)
            {
                SelectedItem.IsSelected = false;
            }

            AllItems = new ObservableCollection<EmployeeWrapper>(active);

            if (selected != null)
            {
                // This runs while the guard is still set, so OnSelectedItemChanged does not echo
                // the selection back.
                SelectedItem = selected;
            }

            _settingActiveItems = false;
            RaisePropertyChanged(() => NoData);
        }

        protected override Func<IEnumerable<EmployeeWrapper>, IEnumerable<EmployeeWrapper>> Filter(
            ReconcilePayrollFilterTypes filter, object tag = null)
        {
            return filteredList => filteredList;
        }

        protected override void OnSelectedItemChanged()
        {
            // Only selections the user makes are sent. A null selection sends a null reference,
            // which clears the payee's reference.
            if (!_settingActiveItems)
            {
                MessengerInstance.Send(
                    SelectedItem != null ? SelectedItem.EmployeeReference : (int?)null,
                    ReconcileMessagesEnum.ReconcileEmployeeSelected);
            }
        }

        public void RegisterForMessages()
        {
            IsInitialised = true;
            // Both handlers are unregistered before being registered, so repeated calls leave
            // exactly one subscription each.
            MessengerInstance.Unregister<MatchablePayeeWrapper>(this, ReconcileMessagesEnum.ReconcilePayeeSelected,
                HandleMessage);
            MessengerInstance.Unregister<MatchablePayeeWrapper>(this, ReconcileMessagesEnum.ReconcileRefreshed,
                HandleRefresh);
            MessengerInstance.Register<MatchablePayeeWrapper>(this, ReconcileMessagesEnum.ReconcilePayeeSelected,
                HandleMessage);
            MessengerInstance.Register<MatchablePayeeWrapper>(this, ReconcileMessagesEnum.ReconcileRefreshed,
                HandleRefresh);
        }

        public void UnregisterForMessages()
        {
            IsInitialised = false;
            MessengerInstance.Unregister<MatchablePayeeWrapper>(this, ReconcileMessagesEnum.ReconcilePayeeSelected,
                HandleMessage);
            MessengerInstance.Unregister<MatchablePayeeWrapper>(this, ReconcileMessagesEnum.ReconcileRefreshed,
                HandleRefresh);
            DataLoader.Cancel();
            // Both the all-employees load and the suggestion request are cancelled, so neither
            // callback runs after close.
            RequestSuggestedEmployeeData.Cancel();
        }

        private void HandleRefresh(object selectedPayee)
        {
            _allEmployees.Clear();
            _suggestedEmployees.Clear();
            _matched.Clear();
        }
        /// <summary>
        /// Before switching to the new payee, this records what the previous payee ended with.
        /// </summary>
        private void HandleMessage(MatchablePayeeWrapper selectedPayee)
        {
            if (_currentPayee != null)
            {
                // If an employee is selected for the previous payee, its reference is added to
                // _matched once.
                if (SelectedItem != null)
                {
                    if (!_matched.Contains(SelectedItem.EmployeeReference))
                    {
                        _matched.Add(SelectedItem.EmployeeReference);
                    }
                }
                else
                {
                    // If no employee is selected, the payee's original reference is freed. A payee
                    // first matched to 12 and then deselected makes employee 12 available again.
                    _matched.Remove(_currentPayeeReference);
                }
            }

            FilteredItems?.Clear();

            AllItems?.Clear();

            // Suggestions belong to one payee, so they are dropped. The all-employees cache is
            // kept.
            _suggestedEmployees.Clear();

            _currentPayee = selectedPayee;
            _currentPayeeReference = selectedPayee?.EmployeeReference;

            RaisePropertyChanged(() => NoPayee);

            // The search is reset so that the new payee's list is not filtered by the last search.
            if (!string.IsNullOrEmpty(FreeSearchFilter))
            {
                FreeSearchFilter = string.Empty;
            }
            if (_currentPayee != null)
            {
                if (ShowSuggestions)
                {
                    StartSuggestedEmployeeData(_currentPayee);
                }

                else
                {
                    ShowAllEmployeeData();
                }
            }
            else
            {
                // With no payee, a pending suggestion request is cancelled and the list stays
                // empty.
                RequestSuggestedEmployeeData.Cancel();
            }
        }

        private void ShowAllEmployeeData()
        {
            // All employees are loaded once. Later calls reuse _allEmployees until HandleRefresh
            // empties it.
            if (_allEmployees.Count == 0)
            {
                FilteredItems.Clear();
                LoadData(true);
            }
            else
            {
                SetActiveItems(_allEmployees);
            }
        }

        public AsyncProcessorBase RequestSuggestedEmployeeData
        {
            get
            {
                // Created on first access and reused after that. It takes a payee wrapper, asks
                // the server for suggested matches, and only caches and shows them on a
                // successful, valid result.
                return _requestSuggestedEmployeeData ?? (_requestSuggestedEmployeeData =
                           new DataServiceAsyncProperty<MatchablePayeeWrapper, IEnumerable<EmployeeWrapper>>(pw =>
                           {
                               IResult<ICollection<MatchablePayeeDTO>>
                                   data = _paymentsService.EmployeeOperations.GetSuggestedEmployeePayeeMatches(pw
                                       .DTO);

                               IEnumerable<EmployeeWrapper> employees = WrapperFactory.WrapObjects<EmployeeWrapper, MatchablePayeeDTO>(data.Data);

                               return new DataServiceResult<IEnumerable<EmployeeWrapper>>(data.Validation, employees);
                           },
                               ca =>
                               {
                                   if (ca.State != AsyncProcessorState.Successful)
                                   {
                                       return;
                                   }

                                   if (this.CheckDataResult(ca.Result.Validation))
                                   {
                                       _suggestedEmployees = new List<EmployeeWrapper>(ca.Result.Data);
                                       SetActiveItems(_suggestedEmployees);
                                   }
                               }));
            }
        }

        private void StartSuggestedEmployeeData(MatchablePayeeWrapper payee)
        {
            RequestSuggestedEmployeeData.Start(payee, true);
        }

        protected override Func<DataServiceResult<IEnumerable<EmployeeWrapper>>> InitialiseDataLoadFunction()
        {
            return () =>
            {
                IResult<ICollection<MatchablePayeeDTO>> data = _paymentsService.EmployeeOperations.GetAllEmployees();
                IEnumerable<EmployeeWrapper> employees = WrapperFactory.WrapObjects<EmployeeWrapper, MatchablePayeeDTO>(data.Data);

                return new DataServiceResult<IEnumerable<EmployeeWrapper>>(data.Validation, employees);
            };
        }

        protected override Action<CallbackArgs<DataServiceResult<IEnumerable<EmployeeWrapper>>>>
            InitialiseDataLoadedAction()
        {
            return ca =>
            {
                if (ca.State != AsyncProcessorState.Successful)
                {
                    return;
                }

                if (this.CheckDataResult(ca.Result.Validation))
                {
                    // The full list is cached so that switching between views or payees does not
                    // load it again.
                    _allEmployees = new List<EmployeeWrapper>(ca.Result.Data);
                    SetActiveItems(_allEmployees);
                }
            };
        }
    }

    public class ReconcileTabViewModel : ViewModelBase
    {
        private IAppServicePayments _service;
        private INavigationService _ns;
        private int _tag;
        private RelayCommand _saveCommand;

        private ReconcilePayeesViewModel _reconcilePayeesViewModel;
        private ReconcileEmployeesViewModel _reconcileEmployeesViewModel;

        #region Constructor
        public ReconcileTabViewModel(INavigationService ns, IAppServicePayments service)
        {
            _ns = ns;
            _service = service;
        }

        #endregion

        public string Header => ResourceHelper.GetString("ReconcileTabHeader");

        public int Tag
        {
            get
            {
                return _tag;
            }
            set
            {
                Set(() => Tag, ref _tag, value);
                RaisePropertyChanged(() => HideTab);
            }
        }

        /// <summary>
        /// The tab is hidden only while Tag is 0 and it is not initialised. Only the Tag setter
        /// raises this property.
        /// </summary>
        public bool HideTab
        {
            get
            {
                return _tag == 0 && !IsInitialised;
            }

        }

        public bool ShowSave
        {
            get { return true; }
        }

        public RelayCommand SaveCommand
        {
            get
            {
                // Save is enabled only while at least one payee, shown or hidden, has an employee
                // reference.
                return _saveCommand ?? (_saveCommand = new RelayCommand(SaveToService,
                           () => ReconcilePayeesViewModel.AllItems != null &&
                                 ReconcilePayeesViewModel.AllItems.Where(i => i.EmployeeReference.HasValue)
                                     .Count() > 0));
            }
        }

        private void SaveToService()
        {
            try
            {
                if (ReconcilePayeesViewModel != null && ReconcilePayeesViewModel.AllItems != null)
                {

                    // Save() is called inside the Where, so every payee is saved, including those
                    // that are then left out because they have no reference. Payees hidden by
                    // HideMatched are sent too.
                    List<MatchablePayeeDTO> dtos =
                        ReconcilePayeesViewModel.AllItems.Where(i =>
                        {
                            i.Save();
                            return i.EmployeeReference.HasValue;
                        }).Select(i => i.DTO).ToList();

                    var args = new SendReconcileArgs
                    {
                        Data = dtos,
                        CallBack = s =>
                        {
                            // Both grids are emptied and the payees are reloaded. When that load
                            // completes, its refresh message clears the employee caches. The
                            // summary's to-reconcile count is also reloaded.
                            ReconcilePayeesViewModel.AllItems.Clear();
                            ReconcilePayeesViewModel.FilteredItems.Clear();
                            ReconcileEmployeesViewModel.AllItems.Clear();
                            ReconcileEmployeesViewModel.FilteredItems.Clear();
                            ReconcilePayeesViewModel.DataLoader.Start(true);
                            ServiceContainer.Instance.Resolve<PayeesSummary>().ToReconcileLoader.Start(true);
                        }
                    };
                    // The payees are not sent from here; the send view model receives the DTOs and
                    // calls the callback.
                    _ns.ShowViewModel<SendReconcileViewModel, SendReconcileArgs>(args, _ns.MainView, false, true);

                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Resolved on first access and then kept, so the tab, its save command and the messenger
        /// handlers all use one instance.
        /// </summary>
        public ReconcilePayeesViewModel ReconcilePayeesViewModel =>
            _reconcilePayeesViewModel ?? (_reconcilePayeesViewModel =
                ServiceContainer.Instance.Resolve<ReconcilePayeesViewModel>());
        public ReconcileEmployeesViewModel ReconcileEmployeesViewModel =>
            _reconcileEmployeesViewModel ?? (_reconcileEmployeesViewModel =
                ServiceContainer.Instance.Resolve<ReconcileEmployeesViewModel>());

        public override void Initialise(IView view)
        {
            base.Initialise(view);
            // The payees grid starts its load as it registers. The employees grid waits for a
            // payee message.
            ReconcilePayeesViewModel.RegisterForMessages();
            ReconcileEmployeesViewModel.RegisterForMessages();
        }

        public override void OnClosed()
        {
            base.OnClosed();
            ReconcilePayeesViewModel.UnregisterForMessages();
            ReconcileEmployeesViewModel.UnregisterForMessages();
        }
    }
}
