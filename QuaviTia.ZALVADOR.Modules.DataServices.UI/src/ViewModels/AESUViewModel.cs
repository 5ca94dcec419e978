/*
 * Loads export status records from a drive-backed export service, picks out the exports that still
 * need attention, and shares them with the hosted tab through the messenger. Loading runs in one
 * of two loaders: ReloadData runs GetAllData, which connects, reads providers and employees and
 * previews every valid provider, while RefreshData runs RefreshAllData, which only re-reads the
 * service status. On success either result handler sends DataRefreshed; this instance receives
 * that message itself, runs FilterExports, and replies with DataLoaded carrying Connection,
 * AllExports and UnsentExports. Connection is made by the first load that reaches the drive
 * service, reused by later loads, and used by OnClosed to clean up folders.
 */
using DataServices.UI.Helpers;
using DataServices.UI.Messaging;
using DataServices.UI.ViewModels.Export;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight.Messaging;
using PensionProviders.AppServices.Interfaces;
using PensionProviders.AppServices.Interfaces.Providers;
using Common.UI;
using Common.UI.Helpers;
using Common.UI.Messaging;
using Common.UI.ViewModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using UK.Payroll.Common.Theme;
using SDK.API.Interfaces;

namespace DataServices.UI.ViewModels
{
    /// <summary>
    /// Holds one export tab, the shared export and connection state, and the busy flag that drives
    /// the processing overlay.
    /// </summary>
    public class AESUViewModel : PersistingViewModel
    {
        #region Member Variables
        private readonly IAppServiceProviders _pdxService;
        private readonly IViewProvider _viewProvider;
        private readonly IViewModelLocator _viewModelLocator;
        private readonly IDialogService _dialogService;
        /// <summary>
        /// Stays null until Initialise runs, because it needs the view; the SelectedItem setter
        /// depends on it.
        /// </summary>
        private SingleWindowNavigationService _localNavigationService;
        /// <summary>
        /// Set to the current time at the start of each load; stays null until the first load,
        /// which UpdateDate shows as "never".
        /// </summary>
        private DateTime? _lastUpdateFromService;
        /// <summary>
        /// Created on first use by AllDataLoader, so every full reload reuses the same processor.
        /// </summary>
        private AsyncProcessorBase _allDataLoader;
        /// <summary>
        /// Created on first use by RefreshDataLoader, so every refresh reuses the same processor.
        /// </summary>
        private AsyncProcessorBase _refreshDataLoader;
        /// <summary>
        /// Null until a load stores a collection; it then holds the last status set that a load
        /// received.
        /// </summary>
        private ICollection<ExportStatusDTO> _allExports;

        /// <summary>
        /// information header.
        /// </summary>
        private readonly HeaderInfo _headerInfo = new HeaderInfo("Export", true);

        /// <summary>
        /// Gets the information header.
        /// </summary>
        /// <value>The header information.</value>
        public HeaderInfo HeaderInfo
        {
            get { return _headerInfo; }
        }
        #endregion

        #region ConstructorS
        /// <summary>
        /// The constructor only wires up the tab, the message handler and an empty unsent list; no
        /// data is loaded until the view has loaded.
        /// </summary>
        public AESUViewModel(INavigationService ns, IAppServiceProviders pdx, IViewProvider vp, IViewModelLocator vml, IDialogService ds)
            : base(ns)
        {
            _pdxService = pdx;
            _viewModelLocator = vml;
            _viewProvider = vp;
            _dialogService = ds;

            // The collection starts with a single tab, which the locator resolves at construction
            // time.
            ViewModels = new ObservableCollection<ViewModelBase>() { _viewModelLocator.Resolve<ExportAESUTabViewModel>() };
            // Passing true also delivers messages of types derived from ExportRefreshDataMessage
            // to the handler.
            MessengerInstance.Register<ExportRefreshDataMessage>(this, true, HandleRefreshDataMessages);
            // Created here so that FilterExports can always Clear it, even before the first load.
            UnsentExports = new List<ExportStatusDTO>();
        }
        #endregion

        #region Initialisation Methods
        public override void Initialise(IView view)
        {
            // Created before base initialisation so that it exists before ViewHasLoaded selects a
            // tab through SelectedItem.
            _localNavigationService = new SingleWindowNavigationService(view, _viewProvider, _viewModelLocator);
            base.Initialise(view);
        }

        public override void ViewHasLoaded(IView view)
        {
            base.ViewHasLoaded(view);

            // Selecting the first tab runs the SelectedItem setter, which shows that tab through
            // the local navigation service.
            if (ViewModels.Count > 0)
            {
                SelectedItem = ViewModels[0];
            }

            // Starts the full load only after the first tab has been selected.
            ReloadData();
        }

        public override void OnClosed()
        {
            // A connection exists only when some load got as far as connecting, so folder cleanup
            // is skipped when no load ever connected.
            if (Connection != null)
            {
                _pdxService.ExportOperations.DeleteAllFoldersIfAllRequestsComplete(CommandOperation.Read, Connection);
            }

            base.OnClosed();
        }
        #endregion

        #region PROPERTIES + BINDINGS

        #region Private
        /// <summary>
        /// Gets the load Data AsyncProcessorBase
        /// </summary>
        /// <value>The reload Data.</value>
        private AsyncProcessorBase AllDataLoader
        {
            get
            {
                if (_allDataLoader == null)
                {
                    // The loader runs GetAllData and passes its result to HandleAllDataResult.
                    _allDataLoader = new DataServiceAsyncProperty<ICollection<ExportStatusDTO>>(() => GetAllData(), HandleAllDataResult);
                }
                return _allDataLoader;
            }
        }

        /// <summary>
        /// Gets the load Data AsyncProcessorBase
        /// </summary>
        /// <value>The reload Data.</value>
        private AsyncProcessorBase RefreshDataLoader
        {
            get
            {
                if (_refreshDataLoader == null)
                {
                    // The loader runs RefreshAllData and passes its result to
                    // HandleRefreshedDataResult.
                    _refreshDataLoader = new DataServiceAsyncProperty<ICollection<ExportStatusDTO>>(() => RefreshAllData(), HandleRefreshedDataResult);
                }
                return _refreshDataLoader;
            }
        }

        /// <summary>
        /// Enumeration of all the Exports currently available
        /// </summary>
        /// <value>All exports.</value>
        private ICollection<ExportStatusDTO> AllExports
        {
            get { return _allExports; }
            // Set raises the change notification only when a different collection is assigned.
            set { Set(() => AllExports, ref _allExports, value); }
        }

        /// <summary>
        /// Gets or sets the unsent exports.
        /// </summary>
        /// <value>The unsent exports.</value>
        private ICollection<ExportStatusDTO> UnsentExports { get; set; }

        /// <summary>
        /// Gets or sets the employees.
        /// </summary>
        /// <value>The employees.</value>
        private ICollection<EmployeeForPDXSummaryDTO> Employees { get; set; }

        /// <summary>
        /// Gets or sets the connection.
        /// </summary>
        /// <value>The connection.</value>
        private DriveInfoDTO Connection { get; set; }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the view models.
        /// </summary>
        /// <value>The view models.</value>
        public ObservableCollection<ViewModelBase> ViewModels { get; set; }

        private ViewModelBase _selectedItem;

        /// <summary>
        /// Gets or sets the selected item.
        /// </summary>
        /// <value>The selected item.</value>
        public ViewModelBase SelectedItem
        {
            get
            {
                return _selectedItem;
            }
            set
            {
                // Set returns true only when the value changed, so choosing the same tab again
                // does not navigate again.
                if (Set(() => SelectedItem, ref _selectedItem, value))
                {
                    // The view model to show is resolved from the locator by the runtime type of
                    // the selected item; the selected instance itself is not passed to the
                    // navigation service.
                    var viewModel = _viewModelLocator.Resolve(value.GetType()) as ViewModelBase;
                    if (viewModel != null)
                    {
                        _localNavigationService.ShowViewModel(viewModel);
                    }
                }
            }
        }

        private string _processingMessage;

        /// <summary>
        /// Gets or sets the processing message for the overlay
        /// </summary>
        /// <value>The processing message.</value>
        public string ProcessingMessage
        {
            get
            {
                // An empty or null message falls back to the localised "getting data" text, so the
                // overlay always has something to show.
                if (!string.IsNullOrEmpty(_processingMessage))
                    return _processingMessage;
                return ResourceHelper.GetString("GettingDataText");
            }
            set { Set(() => ProcessingMessage, ref _processingMessage, value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is busy.
        /// </summary>
        /// <value><c>true</c> if this instance is busy; otherwise, <c>false</c>.</value>
        public override bool IsProcessing
        {
            get
            {
                return base.IsProcessing;
            }
            set
            {
                // The guard skips redundant writes; when the value changes, IsBusy is given the
                // same value so the two flags stay in step.
                if (value != IsProcessing)
                    base.IsProcessing = base.IsBusy = value;
            }
        }

        /// <summary>
        /// The command is created on first access and calls RefreshData, the same path that a
        /// RequestRefresh message takes.
        /// </summary>
        private ICommand _refreshDataCommand;

        /// <summary>
        /// Gets the refresh data command.
        /// </summary>
        /// <value>The refresh data command.</value>
        public ICommand RefreshDataCommand => _refreshDataCommand ?? (_refreshDataCommand = new GalaSoft.MvvmLight.Command.RelayCommand(RefreshData));
        #endregion

        #region Member Variables
        private string _lastUpdated;

        /// <summary>
        /// Gets or sets the last updated.
        /// </summary>
        /// <value>The last updated.</value>
        public string LastUpdated
        {
            get { return _lastUpdated; }
            set { Set(() => LastUpdated, ref _lastUpdated, value); }
        }

        /// <summary>
        /// The providers dictionary which contains all the providers and if it has a valid request type
        /// </summary>
        private Dictionary<string, ImportExportRequestType> _providersRequestType;

        /// <summary>
        /// Gets the providers request type.
        /// </summary>
        /// <value>The providers request type.</value>
        private Dictionary<string, ImportExportRequestType> ProvidersRequestType
        {
            get
            {
                if (_providersRequestType == null)
                {
                    // Keys compare without case, so "ProviderA" and "providera" count as the same
                    // provider.
                    _providersRequestType = new Dictionary<string, ImportExportRequestType>(StringComparer.OrdinalIgnoreCase);
                }
                return _providersRequestType;
            }

        }
        #endregion

        #endregion

        #region Event Handling
        private void HandleRefreshDataMessages(ExportRefreshDataMessage message)
        {
            switch (message.MessageId)
            {
                // Both result handlers send DataRefreshed after a successful load, and this
                // instance receives it too; filtering happens here and the reply hands the results
                // to the tabs.
                case RefreshDataMessageEnum.DataRefreshed:
                    FilterExports();

                    // Send back the reloaded data
                    ExportRefreshDataMessage msg = new ExportRefreshDataMessage(RefreshDataMessageEnum.DataLoaded)
                    {
                        Connection = Connection,
                        AllExports = AllExports,
                        Unsent = UnsentExports
                    };
                    MessengerInstance.Send(msg);
                    break;

                // Lets other view models ask for a status refresh without holding a reference to
                // this one.
                case RefreshDataMessageEnum.RequestRefresh:
                    RefreshData();
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds the unsent list from AllExports; an export counts when any of its preview
        /// entries is Rejected, or is Completed while the export also has an Export-type entry.
        /// Example: entries [Preview Completed, Export Completed] add the export once, on the first
        /// entry; entries [Preview Completed] alone add nothing; entries [Preview Pending, Export
        /// Rejected] add it once. Other states are ignored.
        /// </summary>
        private void FilterExports()
        {
            // Cleared first so every run starts from scratch; the list instance is kept because
            // earlier messages hold it.
            UnsentExports.Clear();
            if (AllExports != null)
            {
                foreach (ExportStatusDTO export in AllExports)
                {
                    if (export.PreviewDatas != null)
                    {
                        foreach (PreviewResultDTO t in export.PreviewDatas)
                        {
                            if (t != null)
                            {
                                switch (t.State)
                                {
                                    case ImportExportStateType.Completed:
                                        // The lookup runs over all the preview entries of the
                                        // export, not just the current one, so a Completed preview
                                        // entry qualifies the export whenever an Export entry
                                        // exists anywhere in the list.
                                        var exp = export.PreviewDatas.FirstOrDefault(pd => pd.ExportType == ImportExportRequestType.Export);

                                        // If we only have the preview queue and no actual export then continue to next export
                                        if (exp == null || UnsentExports.Contains(export))
                                        {
                                            // This continue belongs to the inner loop, so it moves
                                            // on to the next preview entry of the same export; the
                                            // Contains check is what keeps the export from being
                                            // added twice.
                                            continue;
                                        }
                                        UnsentExports.Add(export);
                                        break;
                                    case ImportExportStateType.Rejected:
                                        if (!UnsentExports.Contains(export))
                                        {
                                            UnsentExports.Add(export);
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
            }
        }

        #region Data Grid + Search Methods
        private void ReloadData()
        {
            // Turns the overlay on; every path in HandleAllDataResult turns it off again.
            IsProcessing = true;

            // Tells listeners that new data is on the way before the loader starts.
            MessengerInstance.Send(new ExportRefreshDataMessage(RefreshDataMessageEnum.RefreshingAllData));

            // Load from service
            AllDataLoader.Start(true);
        }

        /// <summary>
        /// Same steps as ReloadData, but the refresh loader only re-reads service status and skips
        /// providers, employees and previews.
        /// </summary>
        private void RefreshData()
        {
            IsProcessing = true;

            MessengerInstance.Send(new ExportRefreshDataMessage(RefreshDataMessageEnum.RefreshingAllData));

            RefreshDataLoader.Start(true);
        }
        #endregion

        /// <summary>
        /// Text comes from the three localised formats for today, yesterday and older dates, or
        /// from the "never" text when no load has run.
        /// </summary>
        private void UpdateDate()
        {

            RelativeDateFormatter rdf = new RelativeDateFormatter(ResourceHelper.GetString("LastUpdatedFormat"),
                ResourceHelper.GetString("LastUpdatedToday"),
                ResourceHelper.GetString("LastUpdatedYesterday"));
            if (_lastUpdateFromService.HasValue == false)
            {
                LastUpdated = ResourceHelper.GetString("LastUpdatedNever");
                return;
            }

            LastUpdated = rdf.GetFormattedDate(_lastUpdateFromService);
        }

        #region Loading
        /// <summary>
        /// Steps run in order: connect if needed, read providers (stop on failure), read employees,
        /// then preview each valid provider. Every service result is added to one log, which goes
        /// back in the result for the handler to check.
        /// </summary>
        private DataServiceResult<ICollection<ExportStatusDTO>> GetAllData()
        {
            IValidationCollection log = _pdxService.CreateLog();
            // Stamped before the service calls, so the time shown after success is when the load
            // started.
            _lastUpdateFromService = DateTime.Now;

            List<ExportStatusDTO> allExport = new List<ExportStatusDTO>();
            // Create a connection to the drive service
            if (Connection == null)
            {
                // Only the first load, or one after a failed connect, calls Connect; if it fails,
                // Connection stays null, the rest is skipped, and an empty list returns with the
                // failed log.
                var exe = _pdxService.DriveOperations.Connect(CommandOperation.Read);
                log.Add(exe);

                // log.Succeeded covers every entry added so far, which here is only the connect
                // result.
                if (log.Succeeded)
                {
                    Connection = exe.Data;
                }
            }

            // Get the providers that we have
            if (Connection != null)
            {
                var pro = _pdxService.ProviderOperations.GetProvidersWithSchemes();
                log.Add(pro);
                // The error is reported here inside the loader. The load stops after the dialog.
                if (!log.Succeeded)
                {
                    // The overlay is cleared and the error is shown here, then an empty list
                    // returns with the failed log.
                    IsProcessing = false;
                    _dialogService.ShowMessage(View, new MessageArgs(Druid.MVVM.WPF.Services.MessageTypeEnum.Error, "Error", "There was a problem retrieving the list of providers.", MessageBoxButton.OK));
                    return new DataServiceResult<ICollection<ExportStatusDTO>>(log, allExport);
                }

                // Call the service to get the employee count data
                var employees = _pdxService.PayrollOperations.GetEmployeesInfoForPDXSummaries(CommandOperation.Read);
                log.Add(employees);
                // A failed employee read does not stop the load; it stays in the log, so the
                // result handler can still report it.
                if (employees.Validation.Succeeded)
                {
                    foreach (var employee in employees.Data)
                    {
                        // Every returned employee gets the same fixed payroll id length before
                        // being stored.
                        employee.PayrollIdLength = 30;
                    }
                    this.Employees = new List<EmployeeForPDXSummaryDTO>();

                    this.Employees = employees.Data;
                }

                foreach (ProviderDTO provider in pro.Data)
                {
                    // Each provider is recorded once with the Export request type, valid or not;
                    // the dictionary keeps its entries across loads.
                    if (!ProvidersRequestType.ContainsKey(provider.name))
                    {
                        ProvidersRequestType.Add(provider.name, ImportExportRequestType.Export);
                    }

                    // Invalid providers are not previewed; their own error text is shown in a
                    // dialog titled with the module and provider names.
                    if (provider.Valid)
                    {
                        var exports = _pdxService.ExportOperations.Preview(CommandOperation.Read, new PreviewDTO()
                        {
                            DriveFolder = Connection.DriveFolder,
                            AccessToken = Connection.AccessToken,
                            DataSetId = Connection.DatasetID,
                            Provider = provider.name
                        });
                        log.Add(exports);

                        // When the preview result has a validation entry with Id 1012, a warning
                        // naming the provider is shown, and the full service status goes straight
                        // into AllExports instead of into the local list.
                        if (exports.Validation.Any(v => v.Id == 1012))
                        {
                            _dialogService.ShowMessage(View, new MessageArgs(Druid.MVVM.WPF.Services.MessageTypeEnum.Warning, ResourceHelper.GetString("ModuleName"), String.Format(ResourceHelper.GetString("PreviewInProgress"), provider.friendlyName), MessageBoxButton.OK));
                            var previewReq = _pdxService.ExportOperations.CheckServiceStatus(CommandOperation.Read, new ExportTypeDTO()
                            {
                                AccessToken = Connection.AccessToken,
                                DriveFolder = Connection.DriveFolder,
                                DatasetID = Connection.DatasetID,
                                Preview = false
                            });
                            log.Add(previewReq);
                            if (previewReq.Validation.Succeeded)
                            {
                                if (previewReq.Data != null)
                                {
                                    AllExports = previewReq.Data;
                                }
                            }
                        }
                        else if (exports.Validation.Succeeded)
                        {
                            // AllExports gets an empty list if it is still null; the preview
                            // results themselves go into the local list.
                            if (AllExports == null)
                            {
                                AllExports = new List<ExportStatusDTO>();
                            }
                            allExport.AddRange(exports.Data);
                        }
                    }
                    else
                    {
                        _dialogService.ShowMessage(View, new MessageArgs(Druid.MVVM.WPF.Services.MessageTypeEnum.Error, ResourceHelper.GetString("ModuleName") + " - " + provider.friendlyName, provider.Error, MessageBoxButton.OK));
                    }
                }
            }
            // AllExports is replaced only when at least one export was collected, so an empty
            // round keeps whatever the 1012 branch or an earlier load stored; the result always
            // carries the local list, even when it is empty.
            if (allExport.Any())
            {
                AllExports = allExport;
            }
            return new DataServiceResult<ICollection<ExportStatusDTO>>(log, allExport);
        }

        /// <summary>
        /// There are three outcomes: errors in the validation log are reported and the load stops;
        /// a successful run announces DataRefreshed and updates the date; anything else shows a
        /// generic error. IsProcessing is reset on each path.
        /// </summary>
        private void HandleAllDataResult(CallbackArgs<DataServiceResult<ICollection<ExportStatusDTO>>> args)
        {
            var errorHandler = new DataServiceErrorHandler("", _dialogService, View);
            // args.Result may be null, and then null validation is passed on to the error handler.
            if (errorHandler.HasErrorsAndReport(args.Result?.Validation, ""))
            {
                IsProcessing = false;
                return;
            }

            if (args.State == AsyncProcessorState.Successful)
            {
                IsProcessing = false;
                // Send that we now have some data loaded
                MessengerInstance.Send(new ExportRefreshDataMessage(RefreshDataMessageEnum.DataRefreshed));

                UpdateDate();
                return;
            }

            // If we didn't succeed show an error
            IsProcessing = false;
            _dialogService.ShowMessage(View, new MessageArgs(Druid.MVVM.WPF.Services.MessageTypeEnum.Error, ResourceHelper.GetString("ModuleName"), "An error occurred with your export", null, MessageBoxButton.OK));
        }

        /// <summary>
        /// Reuses or creates the connection the way GetAllData does, then replaces AllExports with
        /// a single status read from the service.
        /// </summary>
        private DataServiceResult<ICollection<ExportStatusDTO>> RefreshAllData()
        {
            IValidationCollection log = _pdxService.CreateLog();
            _lastUpdateFromService = DateTime.Now;

            // Create a connection to the drive service
            if (Connection == null)
            {
                var exe = _pdxService.DriveOperations.Connect(CommandOperation.Read);
                if (exe.Validation.Succeeded)
                {
                    Connection = exe.Data;
                }
                log.Add(exe);
            }

            if (Connection != null)
            {
                // Send request for an update of all of the exports
                var exports = _pdxService.ExportOperations.CheckServiceStatus(CommandOperation.Read, new ExportTypeDTO()
                {
                    AccessToken = Connection.AccessToken,
                    DriveFolder = Connection.DriveFolder,
                    DatasetID = Connection.DatasetID,
                    Preview = false
                });
                log.Add(exports);
                if (exports.Validation.Succeeded)
                {
                    // On success the service data replaces AllExports outright, even when it is
                    // empty or null.
                    AllExports = exports.Data;
                }
                else
                {
                    // On failure the overlay is cleared and the description of the last validation
                    // entry is shown; AllExports keeps its earlier value.
                    IsProcessing = false;
                    _dialogService.ShowMessage(View, new MessageArgs(Druid.MVVM.WPF.Services.MessageTypeEnum.Error,
                        ResourceHelper.GetString("ModuleName"),
                        $"An error occurred getting the status of your submissions from the service. {exports.Validation.Last().Description}",
                        MessageBoxButton.OK));
                }
            }

            // Unlike GetAllData, this returns AllExports itself, so a failed refresh still hands
            // the earlier collection to the handler.
            return new DataServiceResult<ICollection<ExportStatusDTO>>(log, AllExports);
        }

        /// <summary>
        /// Same three outcomes as HandleAllDataResult, but with a refresh-specific error text.
        /// </summary>
        private void HandleRefreshedDataResult(CallbackArgs<DataServiceResult<ICollection<ExportStatusDTO>>> args)
        {
            var errorHandler = new DataServiceErrorHandler("", _dialogService, View);
            if (errorHandler.HasErrorsAndReport(args.Result?.Validation, "An error occurred refreshing your data"))
            {
                IsProcessing = false;
                return;
            }

            if (args.State == AsyncProcessorState.Successful)
            {
                IsProcessing = false;
                // Send that we now have some data loaded
                MessengerInstance.Send(new ExportRefreshDataMessage(RefreshDataMessageEnum.DataRefreshed));

                UpdateDate();
                return;
            }

            // If we didn't succeed show an error
            IsProcessing = false;
            _dialogService.ShowMessage(View, new MessageArgs(Druid.MVVM.WPF.Services.MessageTypeEnum.Error, ResourceHelper.GetString("ModuleName"), "An error occurred refreshing your data", MessageBoxButton.OK));
        }
        #endregion
    }
}
