/*
 * Drives a grid screen for reviewing and editing employees' tiered pension data. It loads settings
 * and employees on a background task and wraps each employee DTO together with the pension tiers
 * from those settings. Back on the UI thread it installs the wrapped list, selects the first item
 * and subscribes to tiered-pension broadcast messages. The user can search, filter, step through
 * rows with first, previous, next and last commands, and print, export or email a report whose
 * template depends on the process date. Saving runs on the inherited background worker, and the
 * view closes on success; closing asks for confirmation when edits would be lost.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Common.UI;
using Common.UI.Helpers;
using Common.UI.Reporting;
using Common.UI.Services;
using Common.UI.ViewModel;
using Druid.MVVM.WPF.Helpers;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.Wrappers;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Threading;
using GARRADEX.AppServices.Interfaces;
using GARRADEX.AppServices.Interfaces.DTOs;
using GARRADEX.UI.Helpers;
using GARRADEX.UI.Wrappers;
using Reporting.AppServices.Interfaces;
using SDK.API.Interfaces.Enumerations;
using UK.Payroll.Common.Theme;
using ViewModelBase = Druid.MVVM.WPF.ViewModel.ViewModelBase;

namespace GARRADEX.UI.ViewModels
{
    /// <summary>
    /// Uses inherited members such as AllItems, FilteredItems, _items, _arguments and
    /// _backgroundWorker. This class supplies data loading, search, filter predicates, navigation,
    /// report commands and save.
    /// </summary>
    public class GARRADEXTieredPensionsViewModel :
        SingleGridViewModel<EmployeeWrapper, EmployeeDTO, ReviewPayFilter>
    {
        #region Fields and Constructor
        private readonly IDialogService _dialogService;
        private readonly IAppServiceGARRADEX _garradexService;
        private readonly INavigationService _ns;
        private readonly IReportStrategyFactory _strategyFactory;
        private readonly IAppServiceReporting _reportingService;
        /// <summary>
        /// Set to true only around the close request in OnCancel. An OnClosing check made during
        /// that request then also counts read-only data changes, which an ordinary close ignores.
        /// </summary>
        private bool _customClose;
        private string _processingCaption;
        private bool _isProcessing;
        private EmployeeWrapper _currentItem;
        private RelayCommand _launchTieredPensionCommand;
        private RelayCommand _launchTieredPensionsTiersHelpCommand;
        private RelayCommand _movePreviousCommand;
        private RelayCommand _moveNextCommand;
        private RelayCommand _moveFirstCommand;
        private RelayCommand _moveLastCommand;
        private RelayCommand _printCommand;
        private RelayCommand _exportCommand;
        private RelayCommand _emailCommand;
        /// <summary>
        /// Filled from the settings on the load task before any wrapper is created. Every
        /// EmployeeWrapper receives it through AllTiers.
        /// </summary>
        private IEnumerable<PensionTierDTO> _tiers;

        /// <summary>
        /// Only stores the services; loading starts in Initialise.
        /// </summary>
        public GARRADEXTieredPensionsViewModel(INavigationService ns, IAppServiceGARRADEX garradexService, IDialogService ds, IAppServiceReporting reportingService, IReportStrategyFactory strategyFactory)
            : base(ns, false)
        {
            _ns = ns;
            _dialogService = ds;
            _garradexService = garradexService;
            _reportingService = reportingService;
            _strategyFactory = strategyFactory;
        }
        #endregion

        #region Broadcast Messages

        /// <summary>
        /// Registered in LoadComplete and unregistered in OnClosed. SettingsSaved recalculates all
        /// loaded employees. Each of the two confirm messages shows a Yes/No question with its own
        /// button texts and passes message.ContinueAction to the dialog as its callback, so the
        /// sender decides what continuing does. Other enum values fall through and nothing happens.
        /// </summary>
        private void MessageReceived(TieredPensionBroadcastMessage message)
        {
            IDialogService dlgs = ServiceContainer.Instance.Resolve<IDialogService>();
            switch (message.Message)
            {
                case TieredPensionBroadcastMessageEnum.SettingsSaved:
                    RecalculateEmployees();
                    break;

                case TieredPensionBroadcastMessageEnum.ConfirmJobFamilyChange:
                    // The job-family question is shown with an empty caption, unlike the
                    // tier-change question.
                    MessageArgs jfargs = new MessageArgs(MessageTypeEnum.Question,
                                                         "",
                                                         ResourceHelper.GetString("JobFamilyChangeConfirmationMessage"),
                                                         message.ContinueAction, System.Windows.MessageBoxButton.YesNo);
                    jfargs.PositiveText = ResourceHelper.GetString("ContinueButtonText");
                    jfargs.NegativeText = ResourceHelper.GetString("CancelButtonText");

                    dlgs.ShowMessage(View, jfargs);
                    break;

                case TieredPensionBroadcastMessageEnum.ConfirmTierChange:
                    dlgs.ShowMessage(View, new MessageArgs(MessageTypeEnum.Question,
                                                           ResourceHelper.GetString("ConfirmTierCaption"),
                                                           ResourceHelper.GetString("ConfirmTierChangeText"),
                                                           message.ContinueAction,
                                                           System.Windows.MessageBoxButton.YesNo) { PositiveText = ResourceHelper.GetString("ConfirmTierChangeYesButtonText"), NegativeText = ResourceHelper.GetString("ConfirmTierChangeNoButtonText") });
                    break;
            }
        }


        #endregion

        /// <summary>
        /// Calls Recalculate(true, false) on each loaded wrapper while IsBusy is raised. The
        /// finally block clears IsBusy even if a recalculation throws. Before loading, it only
        /// toggles IsBusy.
        /// </summary>
        private void RecalculateEmployees() {
                try {
                    IsBusy = true;
                    if (AllItems != null) {
                        foreach (EmployeeWrapper ew in AllItems) {
                            ew.Recalculate(true, false);
                        }
                    }
                }
                finally {
                    IsBusy = false;
                }
             }

        #region AbstractViewModel Implementation & Overrides
        /// <summary>
        /// IsInitialised stays false until LoadComplete sets it on the UI thread. When navigation
        /// arguments exist, the selections extracted from them go to InitialiseSelectedItems, and
        /// the same arguments become the employee ids to fetch. With no arguments, employees stays
        /// null and LoadAsync asks the service with an empty id array.
        /// </summary>
        public override void Initialise(IView view)
        {
            base.Initialise(view);
            IsInitialised = false;
            int[] employees = null;
            if (_arguments != null)
            {
                InitialiseSelectedItems(ExtractSelectionsFromArguments(_arguments));
                employees = _arguments.ToArray();
            }
            LoadAsync(employees, LoadComplete);
        }

        public override string GeneralValidationFailureText
        {
            get { return ResourceHelper.GetString("SaveButtonValidationText"); }
            protected set { }
        }



        /// <summary>
        /// A row matches when the term occurs, under the current culture's comparer, in FullName,
        /// Reference or SDNumber ignoring case, or in the ToString form of any numeric column with
        /// default options. A null or empty term returns the list unchanged. Example: "12" matches
        /// reference 1204, and also any row whose hourly rate text contains "12". Number formatting
        /// follows the current culture.
        /// </summary>
        protected override IEnumerable<EmployeeWrapper> SearchItems(
            IEnumerable<EmployeeWrapper> list, string searchTerm)
        {
            IEnumerable<EmployeeWrapper> filteredList = null;
            
            if (!String.IsNullOrEmpty(searchTerm))
            {
                CompareInfo ci = CultureInfo.CurrentCulture.CompareInfo;
                // FullName and SDNumber are null-checked because CompareInfo.IndexOf throws on a
                // null source. The other columns are converted with ToString first.
                filteredList = list.Where(e => (!String.IsNullOrEmpty(e.FullName) && ci.IndexOf(e.FullName, searchTerm, CompareOptions.IgnoreCase) >= 0)
                    || (ci.IndexOf(e.Reference.ToString(), searchTerm, CompareOptions.IgnoreCase) >= 0)
                    || (!String.IsNullOrEmpty(e.SDNumber) && ci.IndexOf(e.SDNumber, searchTerm, CompareOptions.IgnoreCase) >= 0)                   
                    || (ci.IndexOf(e.GARRADEXAnnualisedSalary.ToString(), searchTerm) >= 0) 
                    || (ci.IndexOf(e.OfficerSalary.ToString(), searchTerm) >= 0) || (ci.IndexOf(e.OfficerSalaryAdjustment.ToString(), searchTerm) >= 0) || (ci.IndexOf(e.ContractedHours.ToString(), searchTerm) >= 0) || (ci.IndexOf(e.HourlyRate.ToString(), searchTerm) >= 0) || (ci.IndexOf(e.WTEHours.ToString(), searchTerm) >= 0) || (ci.IndexOf(e.ContributionBasedOn.ToString(), searchTerm) >= 0));
            }
            return filteredList ?? list;
        }

        /// <summary>
        /// Maps each ReviewPayFilter to a function that narrows the list by one property; All and
        /// any unlisted value pass every row through. Each Where is deferred, so it reads the
        /// wrappers' property values at the time the result is enumerated.
        /// </summary>
        protected override Func<IEnumerable<EmployeeWrapper>, IEnumerable<EmployeeWrapper>> Filter(ReviewPayFilter filter, Object tag = null)
        {
            switch (filter)
            {
                //All
                case ReviewPayFilter.All:
                    return l => l;
                //Job Family   
                case ReviewPayFilter.RoleOfficer:
                    return l => l.Where(e => e.JobFamily == JobFamily.Officer);
                case ReviewPayFilter.RolePractitioner:
                    return l => l.Where(e => e.JobFamily == JobFamily.Practitioner);
                //Alert
                case ReviewPayFilter.Alerts:
                    return l => l.Where(e => e.HasAlerts);
                //Capacity
                case ReviewPayFilter.CapacityMedicalStaff:
                    return l => l.Where(e => e.CapacityCode == CapacityCode.MedicalStaff);
                // This capacity filter compares against CapacityCode.Nurse alone.
                case ReviewPayFilter.CapacityNurseMidWifeHealthVisitorPhysio:
                    return l => l.Where(e => e.CapacityCode == CapacityCode.Nurse);
                case ReviewPayFilter.CapacityNurseTutor:
                    return l => l.Where(e => e.CapacityCode == CapacityCode.NurseTutor);
                case ReviewPayFilter.CapacityOthersNonManual:
                    return l => l.Where(e => e.CapacityCode == CapacityCode.OthersNonManual);
                case ReviewPayFilter.CapacityOthersManual:
                    return l => l.Where(e => e.CapacityCode == CapacityCode.OthersManual);
                case ReviewPayFilter.CapacityOthersDentalStaff:
                    return l => l.Where(e => e.CapacityCode == CapacityCode.Dental);
                case ReviewPayFilter.CapacityOthersOphthalmicPractitioner:
                    return l => l.Where(e => e.CapacityCode == CapacityCode.Ophthalmic);
                //Status
                case ReviewPayFilter.Incomplete:
                    // The Incomplete filter selects rows whose Status is InvalidData.
                    return l => l.Where(e => e.Status == StatusEnum.InvalidData);
                //EmploymentType
                case ReviewPayFilter.FullTime:
                    return l => l.Where(e => e.EmploymentType == EmploymentStatusType.FullTime);
                case ReviewPayFilter.PartTime:
                    return l => l.Where(e => e.EmploymentType == EmploymentStatusType.PartTime);
                default:
                    return l => l;
            }
        }

        private bool HaveChangedEmployeeItems
        {
            // True when any loaded wrapper reports HasChanged, and false before anything is
            // loaded.
            get { return AllItems != null && AllItems.Count(i => i.HasChanged) > 0; }
        }

        /// <summary>
        /// While loading or saving (IsProcessing), the close is refused outright. Otherwise a
        /// Yes/No question is shown when any wrapper changed, or when any wrapper changed read-only
        /// data during OnCancel's close; the view closes only on Yes. With no changes it closes at
        /// once.
        /// </summary>
        public override void OnClosing(Action<bool> closingAction)
        {
            if (IsProcessing)
            {
                closingAction(false);
            }
            else
            {
                // Maps a Yes answer to true; every other result, No included, gives false.
                Action<MessageArgs> result = a => closingAction(a.Result == MessageResultEnum.Yes);
                if (HaveChangedEmployeeItems || (_customClose && AllItems.Count(i => i.ReadOnlyDataChanged) > 0))
                {
                    _dialogService.ShowMessage(View,
                        new MessageArgs(MessageTypeEnum.Question,
                            ResourceHelper.GetString("CancelChangesCaption"),
                            ResourceHelper.GetString("CancelConfirmationMessage"),
                            result,
                            System.Windows.MessageBoxButton.YesNo));
                }
                else
                {
                    closingAction(true);
                }
            }
        }

        public override void OnClosed()
        {
            // Removes the subscription made in LoadComplete so a closed view stops reacting to
            // broadcasts.
            MessengerInstance.Unregister<TieredPensionBroadcastMessage>(this, MessageReceived);
            base.OnClosed();
        }

        /// <summary>
        /// Handlers are attached for each save and detached in the completion handler, so repeated
        /// saves never stack handlers on the shared worker. ProcessingStarted raises IsProcessing,
        /// which blocks closing until SaveDoneAction clears it.
        /// </summary>
        protected override void OnSave()
        {
            ProcessingStarted("Saving...");
            _backgroundWorker.DoWork += BackgroundWorkerOnDoWork;
            _backgroundWorker.RunWorkerCompleted += BackgroundWorkerOnRunWorkerCompleted;
            _backgroundWorker.RunWorkerAsync();
        }

        protected override void OnCancel()
        {
            // The empty callback ignores the outcome of the close request.
            _customClose = true;
            OnRequestClose((result) => { });
            _customClose = false;
        }


        /// <summary>
        /// Runs after DoWork finishes. It detaches both handlers first, leaving the worker ready
        /// for the next save, then reports the outcome.
        /// </summary>
        private void BackgroundWorkerOnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs runWorkerCompletedEventArgs)
        {
            _backgroundWorker.DoWork -= BackgroundWorkerOnDoWork;
            _backgroundWorker.RunWorkerCompleted -= BackgroundWorkerOnRunWorkerCompleted;
            // Result is set by the DoWork handler; if Save throws, Error is set, Result is not
            // read and the save is reported as failed.
            SaveDoneAction(runWorkerCompletedEventArgs.Error == null && (bool)runWorkerCompletedEventArgs.Result);
        }

        /// <summary>
        /// Runs on the worker thread. The bool from Save becomes Result for the completion handler.
        /// </summary>
        private void BackgroundWorkerOnDoWork(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            doWorkEventArgs.Result = Save();
        }

        /// <summary>
        /// Calls SaveOriginal on every wrapper, then sends every wrapper's HackedDTO, changed or
        /// not, to UpdateEmployees in one call. Returns whether the service's validation succeeded.
        /// An exception propagates to the worker and arrives in the completion handler as Error.
        /// </summary>
        private bool Save()
        {
            // Marshalled to the UI thread because this method runs on the worker thread.
            DispatcherHelper.CheckBeginInvokeOnUI(() => ProcessingStarted("Saving..."));
            AllItems.ToList().ForEach(i=> i.SaveOriginal());
            IEnumerable<EmployeeDTO> updatedEmployeeDTOs = AllItems.Select(i=> i.HackedDTO);
            SDK.API.Interfaces.IResult update = _garradexService.EmployeeOperations.UpdateEmployees(updatedEmployeeDTOs.ToList());
            return update.Validation.Succeeded;
        }

        /// <summary>
        /// On the UI thread, processing is cleared in both outcomes. Success requests a close,
        /// while failure leaves the view open with an error dialog and the edits still in place.
        /// </summary>
        private void SaveDoneAction(bool result)
        {
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                ProcessingStopped();
                if (result)
                {
                    OnRequestClose((closeResult) => { });
                }
                else
                {
                    _dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.Error, "Error", "There was an error saving the employees.", System.Windows.MessageBoxButton.OK));
                }
            });
        }
        /// <summary>
        /// Setting IsProcessing also drives IsBusy through its setter.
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
        #endregion

        #region Properties
        public string ProcessingCaption
        {
            get { return _processingCaption; }
            set
            {
                Set(() => ProcessingCaption, ref (_processingCaption), value);
            }
        }

        public bool IsProcessing
        {
            get { return _isProcessing; }
            set
            {
                // Set returns true only when the value actually changes, so assigning the same
                // value again leaves IsBusy untouched.
                if (Set(() => IsProcessing, ref _isProcessing, value))
                {
                    IsBusy = value;
                }

            }
        }

        public bool HasCurrentItem
        {
            // True when the filtered list has any rows, whether or not CurrentItem is among them.
            get { return FilteredItems != null && FilteredItems.Any(); }
        }

        /// <summary>
        /// A null assignment is ignored and the previous item stays current; for example, MoveFirst
        /// on an empty filtered list changes nothing. Whenever an item is current, the job-family
        /// options and that item's JobFamily are re-announced and the previous and next commands
        /// re-query CanExecute. HasCurrentItem is re-raised on every assignment.
        /// </summary>
        public EmployeeWrapper CurrentItem
        {
            get { return _currentItem; }
            set
            {
                if (value != null)
                {
                    Set(() => CurrentItem, ref _currentItem, value);
                }
                if (_currentItem != null)
                {
                    RaisePropertyChanged(() => JobFamilyItems);
                    _currentItem.RaisePropertyChanged("JobFamily");
                    MovePreviousCommand.RaiseCanExecuteChanged();
                    MoveNextCommand.RaiseCanExecuteChanged();
                }
                RaisePropertyChanged(() => HasCurrentItem);
            }
        }

        /// <summary>
        /// Rebuilt on each read. It is null when nothing is current; otherwise it holds every
        /// JobFamily value, with None removed for established employees.
        /// </summary>
        public IEnumerable<EnumInfo<JobFamily>> JobFamilyItems
        {
            get
            {
                List<EnumInfo<JobFamily>> list = null;
                if (CurrentItem != null)
                {
                    list = EnumHelper.GetEnumInfo<JobFamily>().ToList();
                    if (CurrentItem != null && CurrentItem.IsEstablished)
                    {
                        list.Remove(list.First(i => i.Value == JobFamily.None));
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// Created on first read and reused afterwards. It runs LaunchTieredPensionHelp.
        /// </summary>
        public ICommand LaunchTieredPensionCommand
        {
            get
            {
                if (_launchTieredPensionCommand == null)
                {
                    _launchTieredPensionCommand = new RelayCommand(LaunchTieredPensionHelp);
                }
                return _launchTieredPensionCommand;
            }
        }

        private void LaunchTieredPensionHelp()
        {
            // Passes the contributions help page and the module name from resources to
            // LaunchpadHelper.Launch.
            LaunchpadHelper.Launch(lanbeLix.WebPage.PensionCentreV21_TP_Contributions, ResourceHelper.GetString("ModuleName"), false, "");
        }

        public ICommand LaunchTieredPensionsTiersHelpCommand
        {
            get
            {
                if (_launchTieredPensionsTiersHelpCommand == null)
                {
                    _launchTieredPensionsTiersHelpCommand = new RelayCommand(LaunchTieredPensionsTiersHelp);
                }
                return _launchTieredPensionsTiersHelpCommand;
            }
        }

        private void LaunchTieredPensionsTiersHelp()
        {
            // Same as LaunchTieredPensionHelp, but passes the tiers help page.
            LaunchpadHelper.Launch(lanbeLix.WebPage.PensionCentreV21_TP_Tiers, ResourceHelper.GetString("ModuleName"), false, "");
        }

        public RelayCommand MovePreviousCommand
        {
            get
            {
                if (_movePreviousCommand == null)
                {
                    // Disabled on the first filtered item, and while the filter hides CurrentItem
                    // (IndexOf gives -1), so MovePrevious never requests a negative index.
                    _movePreviousCommand = new RelayCommand(MovePrevious, () => FilteredItems != null
                            && FilteredItems.IndexOf(CurrentItem) > 0);
                }
                return _movePreviousCommand;
            }
        }

        private void MovePrevious()
        {
            // Re-checks the command's guard, so the index is at least 1 before stepping back.
            // Example: a current item at filtered index 3 is replaced by the one at index 2.
            if (_movePreviousCommand.CanExecute(null))
            {
                CurrentItem = FilteredItems.ElementAt(FilteredItems.IndexOf(CurrentItem) - 1);
            }
        }

        public RelayCommand MoveNextCommand
        {
            get
            {
                if (_moveNextCommand == null)
                {
                    // The guard compares only against the last filtered row. If the filter hides
                    // CurrentItem, IndexOf gives -1 and MoveNext steps to index 0, the first
                    // visible row.
                    _moveNextCommand = new RelayCommand(MoveNext, () => FilteredItems != null
                      && CurrentItem != FilteredItems.LastOrDefault());
                }
                return _moveNextCommand;
            }
        }

        private void MoveNext()
        {
            if (_moveNextCommand.CanExecute(null))
            {
                CurrentItem = FilteredItems.ElementAt(FilteredItems.IndexOf(CurrentItem) + 1);
            }
        }

        public RelayCommand MoveFirstCommand
        {
            get
            {
                if (_moveFirstCommand == null)
                {
                    // Enabled whenever CurrentItem differs from the first filtered row, including
                    // when the filter hides it.
                    _moveFirstCommand = new RelayCommand(MoveFirst,
                     () => FilteredItems != null && CurrentItem != FilteredItems.FirstOrDefault());
                }

                return _moveFirstCommand;
            }
        }

        private void MoveFirst()
        {
            if (_moveFirstCommand.CanExecute(null))
            {
                // On an empty filtered list FirstOrDefault gives null, which the CurrentItem
                // setter ignores.
                CurrentItem = FilteredItems.FirstOrDefault();
            }
        }

        public RelayCommand MoveLastCommand
        {
            get
            {
                if (_moveLastCommand == null)
                {
                    // Same guard as MoveNextCommand. LastOrDefault on an empty list is null, which
                    // the setter ignores.
                    _moveLastCommand = new RelayCommand(MoveLast,
                     () => FilteredItems != null && CurrentItem != FilteredItems.LastOrDefault());
                }

                return _moveLastCommand;
            }
        }

        private void MoveLast()
        {
            if (_moveLastCommand.CanExecute(null))
            {
                CurrentItem = FilteredItems.LastOrDefault();
            }
        }

        /// <summary>
        /// The template is chosen once, on first read: "pensiontiers.report" when ShowWTE holds at
        /// that moment, otherwise "pensiontiers2.report". A later change of process date does not
        /// switch it. The command is enabled only when rows are visible, and the report receives
        /// FilteredItems, so it follows the current search and filter.
        /// </summary>
        public RelayCommand PrintCommand
        {
            get
            {
                if (_printCommand == null)
                {
                    if (ShowWTE)
                        _printCommand = new RelayCommand(() => ReportManager.DoPrint(ProcessDate,
                        _reportingService, _strategyFactory, "pensiontiers.report", FilteredItems), () => { return FilteredItems != null && FilteredItems.Count > 0; });
                    else
                        _printCommand = new RelayCommand(() => ReportManager.DoPrint(ProcessDate,
                        _reportingService, _strategyFactory, "pensiontiers2.report", FilteredItems), () => { return FilteredItems != null && FilteredItems.Count > 0; });
                }
                return _printCommand;
            }
        }

        /// <summary>
        /// Same template choice and enablement as PrintCommand; exporting also receives the dialog
        /// service.
        /// </summary>
        public RelayCommand ExportCommand
        {
            get
            {
            
                
                    if (_exportCommand == null)
                    {
                        if (ShowWTE)
                            _exportCommand = new RelayCommand(() => ReportManager.DoExport(ProcessDate,
                               _dialogService, _reportingService,
                               _strategyFactory, "pensiontiers.report", FilteredItems),
                                   () => { return FilteredItems != null && FilteredItems.Count > 0; });
                        else
                            _exportCommand = new RelayCommand(() => ReportManager.DoExport(ProcessDate,
                               _dialogService, _reportingService,
                               _strategyFactory, "pensiontiers2.report", FilteredItems),
                                   () => { return FilteredItems != null && FilteredItems.Count > 0; });
                    }
                    return _exportCommand;
                
            }
        }

        /// <summary>
        /// Sends the same report in PDF format, with an empty string argument. The template is
        /// chosen and the command enabled the same way as for PrintCommand.
        /// </summary>
        public RelayCommand EMailCommand
        {
            get
            {
                if (_emailCommand == null)
                {
                    if (ShowWTE)
                        _emailCommand = new RelayCommand(() => ReportManager.SendReport(
                            ProcessDate, _reportingService,
                            _strategyFactory, "pensiontiers.report",
                            ReportFormat.PDF, string.Empty, FilteredItems),
                    () => { return FilteredItems != null && FilteredItems.Count > 0; });
                    else
                        _emailCommand = new RelayCommand(() => ReportManager.SendReport(
                                                ProcessDate, _reportingService,
                                                _strategyFactory, "pensiontiers2.report",
                                                ReportFormat.PDF, string.Empty, FilteredItems),
                                    () => { return FilteredItems != null && FilteredItems.Count > 0; });

                }
                return _emailCommand;
            }
        }

        /// <summary>
        /// ShowWTE and ShowPaymentYearBasis are always opposites, both taken from
        /// UseNewContributionStructure for the process date. Both need a date: ProcessDate.Value
        /// throws InvalidOperationException when the service returns null.
        /// </summary>
        public bool ShowWTE
        {
            get { return !GARRADEXHelper.UseNewContributionStructure(ProcessDate.Value); }
        }

        public bool ShowPaymentYearBasis
        {
            get { return GARRADEXHelper.UseNewContributionStructure(ProcessDate.Value); }
        }

        /// <summary>
        /// Queries the company service on every read. Each ShowWTE or ShowPaymentYearBasis check is
        /// therefore a service call, for instance once per employee in LoadAsync's loop.
        /// </summary>
        private DateTime? ProcessDate
        {
            get { return _garradexService.CompanyOperations.GetProcessDate().Data; }
        }

        /// <summary>
        /// Saving also requires at least one loaded employee.
        /// </summary>
        protected override bool CanSave()
        {
            return base.CanSave() && AllItems != null && AllItems.Count > 0;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Runs on a thread-pool task. It fetches settings and employees, using the selected ids or
        /// an empty id array, and stores the tiers before wrapping so each wrapper receives them.
        /// It then checks the rows and hands settings and wrappers to doneAction, which must
        /// marshal to the UI thread itself, as LoadComplete does.
        /// </summary>
        private void LoadAsync(int[] selectedEmployees, Action<SettingsDTO, IEnumerable<EmployeeWrapper>> doneAction)
        {
            ProcessingStarted("Loading employee data...");
            Task.Factory.StartNew(() =>
            {
                SettingsDTO settingsDTO = _garradexService.SettingsOperations.GetSettings().Data;
                ICollection<EmployeeDTO> employees;
                if (selectedEmployees != null)
                {
                    employees = _garradexService.EmployeeOperations.GetEmployees(selectedEmployees).Data;
                }
                else
                {
                    employees = _garradexService.EmployeeOperations.GetEmployees(new int[] { }).Data;
                }
                _tiers = settingsDTO.PensionTiers;
                DispatcherHelper.CheckBeginInvokeOnUI(() => { ProcessingCaption = "Initialising..."; });
                IEnumerable<EmployeeWrapper> wrappedEmployees = CreateEmployeeWrappers(employees);

                // Walks DTOs and wrappers together by index and stops at the first employee that
                // triggers either check, so at most one warning appears per load. Both checks show
                // the same caption and text. Example: with three employees where the second has
                // CurrentTier 0, the warning appears once and the third is never checked.
                for (int i=0;i<employees.Count;i++)
                {
                    // A current-year contribution basis is flagged only when the process date falls
                    // under the older contribution structure (ShowPaymentYearBasis false).
                    if (!ShowPaymentYearBasis && employees.ElementAt(i).ContributionBasedOn == ContributionBasedOn.PensionablePayCurrentYear)
                    {
                        ServiceContainer.Instance.Resolve<IDialogService>().ShowMessage(View, new MessageArgs(MessageTypeEnum.Warning, ResourceHelper.GetString("CboValidationCaption"), ResourceHelper.GetString("CboValidationText"), null, System.Windows.MessageBoxButton.OK));
                        break;
                    }

                    if (wrappedEmployees.ElementAt(i).CurrentTier == 0)
                    {
                        ServiceContainer.Instance.Resolve<IDialogService>().ShowMessage(View, new MessageArgs(MessageTypeEnum.Warning, ResourceHelper.GetString("CboValidationCaption"), ResourceHelper.GetString("CboValidationText"), null, System.Windows.MessageBoxButton.OK));
                        break;
                    }
                }

                if (doneAction != null)
                {
                    doneAction(settingsDTO, wrappedEmployees);
                }
            });
        }

        private void LoadComplete(SettingsDTO settingsDTO, IEnumerable<EmployeeWrapper> employees)
        {
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                // The order matters. The new list is set before Filters and FilteredItems are
                // re-raised, then CurrentItem is taken from it. Property-change hooks and
                // validation follow, and the broadcast subscription comes last before processing
                // ends. An empty list leaves CurrentItem as it was, because the setter ignores
                // null.
                _items = new ObservableCollection<EmployeeWrapper>(employees);
                IsInitialised = true;
                RaisePropertyChanged(() => Filters);
                RaisePropertyChanged(() => FilteredItems);
                CurrentItem = _items.FirstOrDefault();
                HookPropertyChanged(_items);
                EnableValidation(true);
                MessengerInstance.Register<TieredPensionBroadcastMessage>(this, MessageReceived);
                ProcessingStopped();
            });
        }

        private IEnumerable<PensionTierDTO> AllTiers
        {
            get { return _tiers; }
        }

        private IEnumerable<EmployeeWrapper> CreateEmployeeWrappers(IEnumerable<EmployeeDTO> employeeDtos)
        {
            // Builds each wrapper through EmployeeWrapperCreator, so every wrapper shares the
            // service and the tier list loaded in LoadAsync.
            return WrapperFactory.WrapObjects(employeeDtos, EmployeeWrapperCreator);
        }

        private EmployeeWrapper EmployeeWrapperCreator(EmployeeDTO arg)
        {
            return new EmployeeWrapper(arg, _garradexService, AllTiers);
        }

        /// <summary>
        /// Marks as selected each loaded employee whose Reference, as a string, appears in
        /// selections. Selection events are suspended around the change and resumed with false.
        /// With null selections or nothing loaded, no item changes.
        /// </summary>
        private void InitialiseSelectedItems(string[] selections)
        {
            SuspendSelectionEvents();
            if (selections != null && AllItems != null)
            {
                AllItems.Where(emp => selections.Contains(emp.Reference.ToString())).ToList()
                        .ForEach(e => { e.IsSelected = true; });
            }
            ResumeSelectionEvents(false);
        }
        #endregion
    }
}
