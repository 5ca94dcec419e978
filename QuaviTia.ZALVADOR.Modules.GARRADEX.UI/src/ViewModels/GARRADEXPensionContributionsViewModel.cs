/*
 * A view model that loads employee pension contribution records on a thread-pool task, wraps each
 * one for editing in a grid, and saves all of them back through a BackgroundWorker. Initialise
 * clears IsInitialised and starts LoadAsync, whose callback LoadComplete builds the item
 * collection on the UI thread and sets IsInitialised again. IsProcessing mirrors into IsBusy and
 * blocks closing, while edits to AdjustThisPeriod and selection changes refresh footer totals
 * summed over FilteredItems. Filters include one per distinct tier number, and the print, export
 * and email commands hand FilteredItems to ReportManager for the contributions report.
 */
using Druid.MVVM.WPF.Helpers;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.Wrappers;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Threading;
using GARRADEX.AppServices.Interfaces;
using GARRADEX.AppServices.Interfaces.DTOs;
using GARRADEX.UI.Wrappers;
using Reporting.AppServices.Interfaces;
using SDK.API.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Common.UI;
using Common.UI.Reporting;
using Common.UI.ViewModel;
using Druid.MVVM.WPF.View;
using UK.Payroll.Common.Theme;

namespace GARRADEX.UI.ViewModels
{
    public class GARRADEXPensionContributionsViewModel :
       SingleGridViewModel<EmployeeWrapper, EmployeeDTO, ContributionFilterEnum>
    {
        private readonly IDialogService _dialogService;
        private readonly INavigationService _ns;
        private readonly IAppServiceGARRADEX _garradexService;
        private readonly IReportStrategyFactory _reportStrategyFactory;
        private readonly IAppServiceReporting _reportingService;
        /// <summary>
        /// Set on the background load task from the settings, before any wrapper is built, and read
        /// both by EmployeeWrapperCreator through AllTiers and by CreateFilters.
        /// </summary>
        private IEnumerable<PensionTierDTO> _tiers;
        private string _processingCaption;
        private bool _isProcessing;
        private bool _isPensionConstributionsSelected;
        /// <summary>
        /// The three command fields are created on first access to their properties and then
        /// reused, so bindings always see the same instance.
        /// </summary>
        private RelayCommand _printCommand;
        private RelayCommand _exportCommand;
        private RelayCommand _emailCommand;

        public GARRADEXPensionContributionsViewModel(INavigationService ns, IAppServiceGARRADEX garradexService,
            IDialogService ds, IAppServiceReporting reportingService,
            IReportStrategyFactory reportStrategyFactory)
            : base(ns, false)
        {
            _ns = ns;
            _dialogService = ds;
            _garradexService = garradexService;
            _reportStrategyFactory = reportStrategyFactory;
            _reportingService = reportingService;
        }

        public override void Initialise(IView view)
        {
            base.Initialise(view);
            // Reset after the base call and set back to true only in LoadComplete, so the view
            // counts as uninitialised for the whole load.
            IsInitialised = false;

            // Null means no employee list was passed, and LoadAsync then fetches every employee
            // instead of a subset.
            int[] selectedEmployees = null;
            if (_arguments != null)
            {
                InitialiseSelectedItems(ExtractSelectionsFromArguments(_arguments));
                // The argument values become the employee identifiers passed to GetEmployees.
                selectedEmployees = _arguments.ToArray();
            }

            LoadAsync(selectedEmployees, LoadComplete);
        }

        private IEnumerable<PensionTierDTO> AllTiers => _tiers;

        private void LoadAsync(int[] selectedEmployees,
            Action<SettingsDTO, IEnumerable<EmployeeWrapper>> doneAction)
        {
            // The caption is set on the calling thread before the task starts; later caption
            // changes from the task are marshalled to the UI thread.
            ProcessingStarted("Loading employee data...");

            Task.Factory.StartNew(() =>
            {
                try
                {
                    var settings = _garradexService.SettingsOperations.GetSettings().Data;

                    var employees = selectedEmployees != null
                        ? _garradexService.EmployeeOperations.GetEmployees(selectedEmployees).Data
                        : _garradexService.EmployeeOperations.GetEmployees().Data; // load them all

                    _tiers = settings.PensionTiers;

                    // Raised through the dispatcher because this code runs on a thread-pool
                    // thread, not the UI thread.
                    DispatcherHelper.CheckBeginInvokeOnUI(() => { ProcessingCaption = "Initialising..."; });

                    var employeeWrappers = CreateEmployeeWrappers(employees);
                    // The callback runs on the background thread, so LoadComplete has to marshal
                    // its own work onto the UI thread.
                    doneAction?.Invoke(settings, employeeWrappers);
                }
                catch (Exception)
                {
                    // On any exception, including one from the callback, only the busy state is
                    // cleared: IsInitialised stays false, no items are set and no message is
                    // shown.
                    DispatcherHelper.CheckBeginInvokeOnUI(() => { ProcessingStopped(); });
                }
            });
        }

        private void LoadComplete(SettingsDTO settingsDTO, IEnumerable<EmployeeWrapper> employees)
        {
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                // The whole collection is replaced rather than updated, so Filters and
                // FilteredItems are raised next to make bindings read it again.
                _items = new System.Collections.ObjectModel.ObservableCollection<EmployeeWrapper>(employees);
                IsInitialised = true;
                RaisePropertyChanged(() => Filters);
                RaisePropertyChanged(() => FilteredItems);
                // Subscribing to item changes is what routes wrapper edits into
                // ItemPropertyChanged below.
                HookPropertyChanged(_items);
                EnableValidation(true);
                ProcessingStopped();
            });
        }
        
        protected override void ItemPropertyChanged(EmployeeWrapper item, string propertyName)
        {
            base.ItemPropertyChanged(item, propertyName);

            // Only AdjustThisPeriod refreshes footers here; the employee, employer and APC totals
            // are refreshed on selection change instead.
            if (propertyName == nameof(item.AdjustThisPeriod))
            {
                RaisePropertyChanged(() => TotalAdjustment);
                RaisePropertyChanged(() => TotalTotalContribution);
            }
        }

        internal void InitialiseSelectedItems(string[] selections)
        {
            // Selection events are suspended so that marking many employees does not raise a
            // selection change for each one.
            SuspendSelectionEvents();

            if (selections != null && AllItems != null)
            {
                // An employee is selected when the text of its Reference equals one of the given
                // strings exactly.
                AllItems.Where(
                        emp => selections.Contains(emp.Reference.ToString()))
                    .ToList()
                    .ForEach(e => e.IsSelected = true);
            }

            ResumeSelectionEvents(false);
        }
        

        protected override void OnSave()
        {
            ProcessingStarted("Saving...");

            // Handlers are attached for each save and removed again on completion, so repeated
            // saves do not stack duplicate handlers on the shared worker.
            _backgroundWorker.DoWork += BackgroundWorkerOnDoWork;
            _backgroundWorker.RunWorkerCompleted += BackgroundWorkerOnRunWorkerCompleted;
            _backgroundWorker.RunWorkerAsync();
        }

        private void BackgroundWorkerOnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs runWorkerCompletedEventArgs)
        {
            _backgroundWorker.DoWork -= BackgroundWorkerOnDoWork;
            _backgroundWorker.RunWorkerCompleted -= BackgroundWorkerOnRunWorkerCompleted;
            // Result is set by the DoWork handler; if Save throws, Error is set, Result is not
            // read and the save is reported as failed.
            SaveDoneAction(runWorkerCompletedEventArgs.Error == null && (bool)runWorkerCompletedEventArgs.Result);
        }

        private void BackgroundWorkerOnDoWork(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            doWorkEventArgs.Result = Save();
        }

        private bool Save()
        {
            // Runs on the worker thread, and nothing here resets IsBusy; it is cleared only when
            // ProcessingStopped sets IsProcessing back to false on the UI thread.
            IsBusy = true;

            // Each wrapper copies its edits into its DTO; the originals are reset only after a
            // successful update, so HasChanged is then false and closing raises no discard prompt,
            // while a failed update leaves the items marked as changed.
            AllItems.ToList().ForEach(i => i.Save());

            // The DTOs are collected after every wrapper has copied its edits, so all employees
            // are sent in one update, changed or not.
            var items = AllItems.ToList().Select(i => i.DTO).ToList();
            var result = _garradexService.EmployeeOperations.UpdateEmployees(items);

            // A null result counts as failure just like failed validation.
            if ((result != default(IResult)) && result.Validation.Succeeded)
            {
                AllItems.ToList().ForEach(i => i.SaveOriginal()); // set originals, to indicate no change made
                return true;
            }

            return false;
        }

        /// <summary>
        /// Called on the worker's completion; the UI work is marshalled so the dialog and close
        /// request run on the UI thread.
        /// </summary>
        private void SaveDoneAction(bool result)
        {
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                ProcessingStopped();
                if (result)
                {
                    // The close goes through OnClosing, which finds no changed items after a
                    // successful save and therefore does not prompt.
                    base.OnRequestClose(closeResult => { });
                    return;
                }

                _dialogService.ShowMessage(
                    View,
                    new MessageArgs(
                        MessageTypeEnum.Error, 
                        "Error", 
                        "There was an error saving the employees.",
                        MessageBoxButton.OK));
            });
        }

        public override void OnClosing(Action<bool> closingAction)
        {
            // While loading or saving, the close is refused outright.
            if (IsProcessing)
            {
                closingAction(false);
                return;
            }
            
            // Only a Yes answer lets the view close; No keeps it open with its edits.
            Action<MessageArgs> doneAction = (a) => { closingAction(a.Result == MessageResultEnum.Yes); };

            if (HaveChangedEmployeeItems)
            {
                _dialogService.ShowMessage(View,
                    new MessageArgs(MessageTypeEnum.Warning,
                        ResourceHelper.GetString("CancelChangesCaption"),
                        ResourceHelper.GetString("CancelConfirmationMessage"), doneAction,
                        MessageBoxButton.YesNo));
                return;
            }
            
            closingAction(true);
        }

        /// <summary>
        /// When AllItems is null, Count yields null and null &gt; 0 is false, so a view that never
        /// loaded closes without a prompt.
        /// </summary>
        private bool HaveChangedEmployeeItems => AllItems?.Count(i => i.HasChanged) > 0;

        private IEnumerable<EmployeeWrapper> CreateEmployeeWrappers(
            IEnumerable<EmployeeDTO> employeeDtos)
        {
            return WrapperFactory.WrapObjects(employeeDtos, EmployeeWrapperCreator);
        }

        private EmployeeWrapper EmployeeWrapperCreator(EmployeeDTO arg)
        {
            return new EmployeeWrapper(arg, _garradexService, AllTiers);
        }

        /// <summary>
        /// ProcessingStopped leaves the caption as it was, so the next ProcessingStarted sets it
        /// afresh.
        /// </summary>
        private void ProcessingStarted(string caption = "Processing...")
        {
            IsProcessing = true;
            ProcessingCaption = caption;
        }

        private void ProcessingStopped()
        {
            IsProcessing = false;
        }

        public string ProcessingCaption
        {
            get => _processingCaption;
            set => Set(() => ProcessingCaption, ref _processingCaption, value);
        }

        public bool IsProcessing
        {
            get => _isProcessing;
            set
            {
                // IsBusy follows only when the value actually changes, since Set returns false for
                // an equal value.
                if (Set(() => IsProcessing, ref _isProcessing, value))
                    IsBusy = value;
            }
        }

        public bool IsPensionConstributionsSelected
        {
            get => _isPensionConstributionsSelected;
            set => Set(() => IsPensionConstributionsSelected, ref _isPensionConstributionsSelected, value);
        }

        /// <summary>
        /// Two tiers are equal when their TierNumber matches, so tiers 1, 1 and 2 give only two
        /// tier filters; null and TierNumber 0 both hash to 0, which keeps GetHashCode consistent
        /// with Equals.
        /// </summary>
        private class PensionTierComparer : IEqualityComparer<PensionTierDTO>
        {
            public bool Equals(PensionTierDTO x, PensionTierDTO y)
            {
                if (ReferenceEquals(x, y)) return true;
                if (x is null || y is null) return false;
                return x.TierNumber == y.TierNumber;
            }

            public int GetHashCode(PensionTierDTO dto)
            {
                if (dto is null) { return 0; }

                if (dto.TierNumber != 0)
                {
                    return dto.TierNumber.GetHashCode();
                }

                return 0;
            }
        }

        protected override void CreateFilters(List<FilterDTO<EmployeeWrapper>> filters)
        {
            base.CreateFilters(filters);

            // add a filter by tier
            var tierDesc = EnumHelper.GetEnumDescription(ContributionFilterEnum.Tier);

            // The base filter named after the Tier description is reused as the No Tier filter,
            // matching employees whose CurrentTier is 0.
            var noTiersFilter = filters.FirstOrDefault(f => f.Name == tierDesc);
            if (noTiersFilter != null)
            {
                noTiersFilter.Name = "No Tier";
                noTiersFilter.Filter = Filter(ContributionFilterEnum.Tier, 0);
            }

            // Each distinct tier number adds a filter named with the Tier description followed by
            // the number, so tier 2 gets the description, a space and 2.
            foreach (var pt in _tiers.Distinct(new PensionTierComparer()))
            {
                filters.Add(new FilterDTO<EmployeeWrapper>()
                {
                    Name = $"{tierDesc} {pt.TierNumber}",
                    Filter = Filter(ContributionFilterEnum.Tier, pt.TierNumber)
                });
            }
        }

        protected override Func<IEnumerable<EmployeeWrapper>, IEnumerable<EmployeeWrapper>> Filter(
            ContributionFilterEnum filter,
            object tag = null)
        {
            switch (filter)
            {
                case ContributionFilterEnum.All:
                    return l => l;
                case ContributionFilterEnum.APCs:
                    return l => l.Where(e => e.APC > 0);
                case ContributionFilterEnum.Adjustment:
                    return l => l.Where(e => e.AdjustThisPeriod != 0);
                case ContributionFilterEnum.Tier:
                    // The tag is converted for each employee tested; with no tag, the Tier case
                    // returns null rather than a pass-through function.
                    if (tag != null)
                    {
                        return l => l.Where(e => e.CurrentTier == Convert.ToInt32(tag));
                    }
                    return null;
            }

            // Any other enum value falls back to showing every item.
            return l => l;
        }
        
        protected override IEnumerable<EmployeeWrapper> SearchItems(
            IEnumerable<EmployeeWrapper> list, string searchTerm)
        {
            IEnumerable<EmployeeWrapper> returnItems = null;

            // An empty or null term returns the list unchanged; otherwise the lazy query is
            // evaluated each time the result is enumerated.
            if (!string.IsNullOrEmpty(searchTerm))
            {
                var ci = CultureInfo.CurrentCulture.CompareInfo;

                returnItems = list.Where(
                    e =>
                    {
                        // Name, reference and SD number match case-insensitively as substrings.
                        if (!string.IsNullOrEmpty(e.FullName) &&
                            ci.IndexOf(e.FullName, searchTerm, CompareOptions.IgnoreCase) >= 0)
                            return true;

                        if (ci.IndexOf(e.Reference.ToString(), searchTerm, CompareOptions.IgnoreCase) >= 0)
                            return true;


                        if ((!string.IsNullOrEmpty(e.SDNumber) &&
                             ci.IndexOf(e.SDNumber.ToString(), searchTerm, CompareOptions.IgnoreCase) >= 0))
                            return true;

                        // The numeric fields are matched against their default current-culture
                        // text using default compare options, so searching 12 also matches an
                        // hours total of 112.5.
                        if (ci.IndexOf(e.PeriodHoursTotal.ToString(), searchTerm) >= 0)
                            return true;

                        if (ci.IndexOf(e.CurrentTier.ToString(), searchTerm) >= 0)
                            return true;

                        if (ci.IndexOf(e.EmployeeContribution.ToString(), searchTerm) >= 0)
                            return true;

                        if (ci.IndexOf(e.APC.ToString(), searchTerm) >= 0)
                            return true;

                        if (ci.IndexOf(e.AdjustThisPeriod.ToString(), searchTerm) >= 0)
                            return true;

                        if (ci.IndexOf(e.EmployerContribution.ToString(), searchTerm) >= 0)
                            return true;

                        if (ci.IndexOf(e.TotalContribution.ToString(), searchTerm) >= 0)
                            return true;

                        return false;
                    });
            }

            return returnItems ?? list;
        }

        #region Footer values

        /// <summary>
        /// The footers sum FilteredItems, not the selected items, but they are refreshed when the
        /// selection changes.
        /// </summary>
        protected override void OnSelectedItemsChanged()
        {
            RaisePropertyChanged(() => TotalEmployeeContribution);
            RaisePropertyChanged(() => TotalEmployerContribution);
            RaisePropertyChanged(() => TotalAPC);
            RaisePropertyChanged(() => TotalAdjustment);
            RaisePropertyChanged(() => TotalTotalContribution);
        }

        /// <summary>
        /// Each footer total is 0 while FilteredItems is null, that is, before the load completes.
        /// </summary>
        public double TotalEmployeeContribution => FilteredItems != null
            ? FilteredItems.Sum(i => i.EmployeeContribution)
            : 0;

        public double TotalEmployerContribution => FilteredItems != null
            ? FilteredItems.Sum(i => i.EmployerContribution)
            : 0;

        public double TotalAPC => FilteredItems != null ? FilteredItems.Sum(i => i.APC) : 0;

        public double TotalAdjustment => FilteredItems != null
            ? FilteredItems.Sum(i => i.AdjustThisPeriod)
            : 0;

        public double TotalTotalContribution => FilteredItems != null
            ? FilteredItems.Sum(i => i.TotalContribution)
            : 0;

        #endregion

        protected override bool CanSave()
        {
            // Saving needs at least one loaded employee on top of whatever the base class checks.
            return base.CanSave() && AllItems != null && AllItems.Count > 0;
        }

        #region Print/Email Commands

        /// <summary>
        /// Print, export and email can run only while at least one row is in the filtered list.
        /// </summary>
        public RelayCommand PrintCommand =>
            _printCommand ?? (_printCommand = new RelayCommand(
                () => { PrintPreview(); },
                () => FilteredItems != null && FilteredItems.Count > 0));

        public RelayCommand ExportCommand =>
            _exportCommand
            ?? (_exportCommand = new RelayCommand(
                () => { DoExport(); },
                () => FilteredItems != null && FilteredItems.Count > 0));

        public RelayCommand EMailCommand =>
            _emailCommand
            ?? (_emailCommand = new RelayCommand(
                () => { DoEmail(); },
                () => FilteredItems != null && FilteredItems.Count > 0));

        private void PrintPreview()
        {
            // The report is built from FilteredItems, so its rows follow the filter currently
            // applied to the grid.
            ReportManager.DoPrint(ProcessDate, _reportingService,
                _reportStrategyFactory, "pensioncontributions.report", FilteredItems);
        }

        private void DoExport()
        {
            ReportManager.DoExport(ProcessDate, _dialogService, 
                _reportingService, _reportStrategyFactory,
                "pensioncontributions.report", FilteredItems);
        }

        private void DoEmail()
        {
            // Sends the same report in PDF format.
            ReportManager.SendReport(ProcessDate, _reportingService, _reportStrategyFactory,
                "pensioncontributions.report",
                ReportFormat.PDF, "", FilteredItems);
        }

        private DateTime? ProcessDate
        {
            get
            {
                // Fetched from the service synchronously on each read, so every print, export or
                // email call makes its own request, and the date may be null.
                return _garradexService.CompanyOperations.GetProcessDate().Data;
            }
        }

        #endregion

    }
}
