/*
 * Runs the export dashboard: it owns four tab view models, loads export data from the data service
 * and shares the results with the tabs over the messenger. A full load (ReloadData, then
 * GetAllData) connects to the drive, runs a preview for each valid provider and merges the results
 * into AllExports. A lighter refresh (RefreshData, then RefreshAllData) only re-reads the service
 * status. Both completion handlers send DataRefreshed, which this class receives itself; it then
 * splits the exports into Unsent, Pending, Rejected and Completed lists and broadcasts them in a
 * DataLoaded message. Initialise must run before any tab is selected, because it creates the
 * navigation service that SelectedItem uses to swap views.
 */
namespace DataServices.UI.ViewModels
{
    using DataServices.UI.Helpers;
    using DataServices.UI.Messaging;

    using GalaSoft.MvvmLight.Command;
    using GalaSoft.MvvmLight.Messaging;

    using AECommon.Helpers;
    using Common.UI.Helpers;
    using Common.UI.ViewModel;
    using PensionProviders.AppServices.Interfaces;
    using PensionProviders.AppServices.Interfaces.Providers;

    using SDK.API.Interfaces;

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    using UK.Payroll.Common.Theme;

    using Druid.MVVM.WPF.Services;
    using Druid.MVVM.WPF.View;
    using Druid.MVVM.WPF.ViewModel;

    /// <summary>
    /// Dashboard view model. ReloadData and RefreshData each set IsProcessing to true before their
    /// loader starts, and every path in both result handlers sets it back to false.
    /// </summary>
    public class ExportDashboardViewModel : PersistingViewModel
    {
        #region Fields

        /// <summary>
        /// Injected messenger, used only to broadcast DataLoaded. Every other message this class
        /// sends or receives goes through the base MessengerInstance.
        /// </summary>
        private readonly IMessenger _messenger;

        /// <summary>
        /// Gateway for the drive, provider, persistence, payroll and export operations and for
        /// creating logs; every service call in this class goes through it.
        /// </summary>
        private readonly IAppServiceProviders _pdxService;

        private readonly IViewProvider _viewProvider;

        private readonly IViewModelLocator _viewModelLocator;

        private readonly IDialogService _dialogService;

        /// <summary>
        /// Created in Initialise rather than in the constructor because it needs the view; the
        /// SelectedItem setter uses it to show tab views.
        /// </summary>
        private SingleWindowNavigationService _localNavigationService;
        
        private readonly HeaderInfo _headerInfo = new HeaderInfo("Export", true);

        /// <summary>
        /// Historical record count from CountHistoricalRecords, passed to the tabs as
        /// TotalCompletedExports. If a later count call fails, it keeps its last value.
        /// </summary>
        private int _historicalRecords;

        /// <summary>
        /// Time the last load or refresh started. It is set before the service calls, not after
        /// they finish. It stays null until then, and UpdateDate shows null as never updated.
        /// </summary>
        private DateTime? _lastUpdateFromService;

        /// <summary>
        /// Request types per provider that the user chose for this session only, by declining to
        /// save them; Export lets them win over the saved preference. Keys compare
        /// case-sensitively, unlike ProvidersRequestType.
        /// </summary>
        private Dictionary<string, ImportExportRequestType> _overridePreferentialRequestType = new Dictionary<string, ImportExportRequestType>();

        #endregion

        #region Constructor

        /// <summary>
        /// Resolves the tab view models in a fixed order (Send, Confirm, Errors, History).
        /// ViewHasLoaded selects index 0, and SelectedItem casts each one to
        /// DataServicesViewModelBase.
        /// </summary>
        public ExportDashboardViewModel(INavigationService ns, IAppServiceProviders pdx, IViewProvider vp, IViewModelLocator vml, 
            IDialogService ds, IMessenger messenger)
            : base(ns)
        {
            this._pdxService = pdx;
            this._viewModelLocator = vml;
            this._viewProvider = vp;
            this._dialogService = ds;
            this._messenger = messenger;
            this._historicalRecords = 0;

            // ViewModels which are managed and controlled
            this.ViewModels = new System.Collections.ObjectModel.ObservableCollection<ViewModelBase> 
                                  {
                                      this._viewModelLocator.Resolve<Export.ExportSendTabViewModel>(), 
                                      this._viewModelLocator.Resolve<Export.ExportConfirmTabViewModel>(),
                                      this._viewModelLocator.Resolve<Export.ExportErrorsTabViewModel>(),
                                      this._viewModelLocator.Resolve<Export.ExportHistoryTabViewModel>()
                                  };

            // Registers with receiveDerivedMessages set to true, so subclasses of
            // ExportRefreshDataMessage also arrive, including the DataRefreshed messages this
            // class sends itself. The four lists below are created once and afterwards only
            // cleared and refilled, so every DataLoaded message carries the same list objects.
            this.MessengerInstance.Register<ExportRefreshDataMessage>(this, true, this.HandleRefreshDataMessages);
            this.UnsentExports = new List<ExportStatusDTO>();
            this.PendingExports = new List<ExportStatusDTO>();
            this.RejectedExports = new List<ExportStatusDTO>();
            this.CompletedExports = new List<ExportStatusDTO>();
        }

        #endregion

        #region Methods

        public override void Initialise(IView view)
        {
            // Must run before base.Initialise and before any change to SelectedItem, since the
            // setter shows views through this service.
            this._localNavigationService = new SingleWindowNavigationService(view, this._viewProvider, this._viewModelLocator);
            base.Initialise(view);
        }

        public override void ViewHasLoaded(IView view)
        {
            base.ViewHasLoaded(view);

            // Default selected TAB
            if (this.ViewModels.Count > 0)
            {
                // Assigning the property runs the view swap in the SelectedItem setter; the data
                // load below then starts.
                this.SelectedItem = (DataServicesViewModelBase)this.ViewModels[0];
            }

            // Load all the processing required for all the sub controls
            this.ReloadData();
        }

        public override void OnClosed()
        {
            if (this.Connection != null)
            {
                // Skipped when no connection was ever made, because the call needs the connection
                // details.
                this._pdxService.ExportOperations.DeleteAllFoldersIfAllRequestsComplete(CommandOperation.Read, this.Connection);
            }

            base.OnClosed();
        }

        /// <summary>
        /// Connects to the drive if needed, previews the submission for each valid provider and populates PreviewExports
        /// </summary>
        /// <param name="log">
        /// Validation collection
        /// </param>
        /// <param name="force">
        /// Reconnect even when a connection already exists
        /// </param>
        /// <returns>
        /// IValidationCollection containing all Validation.
        /// </returns>
        private IValidationCollection Export(IValidationCollection log, bool force = false)
        {
            // Connects on first use, or every time force is true, as on the Reconnect path in
            // GetAllData. On failure it returns only the drive's validation, not the accumulated
            // log, and leaves Connection as it was.
            if (this.Connection == null || force)
            {
                var drive = this._pdxService.DriveOperations.Connect(CommandOperation.Read);
                log.Add(drive);
                if (drive.Validation.Succeeded)
                {
                    this.Connection = drive.Data;
                }
                else
                {
                   return drive.Validation;
                }
            }

            if (this.Connection != null)
            {
                // The log.Succeeded check below also covers entries added earlier, such as the
                // drive connection, so a failed connect that still produced data would stop here
                // too.
                var providers2 = this._pdxService.ProviderOperations.GetProvidersWithSchemes();
                log.Add(providers2);
                if (!log.Succeeded)
                {
                    this.IsProcessing = false;
                    this._dialogService.ShowMessage(this.View, new MessageArgs(MessageTypeEnum.Error, "Error", "There was a problem retrieving the list of providers.", MessageBoxButton.OK));
                    return log;
                }

                // Collects successful previews from all providers in this loop. It is not reset
                // for each provider, so later iterations check earlier previews against AllExports
                // again.
                List<ExportStatusDTO> pendingPreviews = new List<ExportStatusDTO>();

                foreach (var provider in providers2.Data)
                {
                    // An invalid provider gets its own error dialog and is skipped; the remaining
                    // providers are still previewed.
                    if (!provider.Valid)
                    {
                        this._dialogService.ShowMessage(this.View, new MessageArgs(MessageTypeEnum.Error, ResourceHelper.GetString("ModuleName") + " - " + provider.friendlyName, provider.Error, MessageBoxButton.OK));
                        continue;
                    }

                    // Sets the request type in order: None by default, then the saved preference
                    // if that read succeeds, then any session override. Example: a saved
                    // preference X plus an override Y gives Y.
                    var providerSubmissionPreference = this._pdxService.PersistenceOperations.GetProviderSubmissionPreference(provider.name);
                    ImportExportRequestType requestType = ImportExportRequestType.None;

                    if (providerSubmissionPreference.Validation.Succeeded)
                    {
                        requestType = providerSubmissionPreference.Data;
                    }

                    if (this._overridePreferentialRequestType.ContainsKey(provider.name))
                    {
                        requestType = this._overridePreferentialRequestType[provider.name];
                    }

                    var previewResults = this._pdxService.ExportOperations.Preview(CommandOperation.Read, 
                                              new PreviewDTO
                                                  {
                                                      DriveFolder = this.Connection.DriveFolder, 
                                                      AccessToken =
                                                          this.Connection.AccessToken, 
                                                      DataSetId = this.Connection.DatasetID, 
                                                      Provider
                                                          = provider.name, 
                                                      RequestType
                                                          = requestType
                                                  });
                    log.Add(previewResults.Validation);

                    // Records the request type only for the first successful preview of a
                    // provider; later changes reach ProvidersRequestType through SwapData.
                    // FilterPreviews indexes this dictionary by provider name.
                    if (previewResults.Validation.Succeeded && !ProvidersRequestType.ContainsKey(provider.name))
                    {
                        ProvidersRequestType.Add(provider.name, requestType);
                    }

                    if (previewResults.Validation.Succeeded)
                    {
                        // Preview is still in progress, get the service status so we can still view submission results once complete
                        if (previewResults.Validation.Any(a => a.Id == 1012))
                        {
                            // When a validation entry with Id 1012 is present, the user is
                            // informed and the preview data is not merged. If the status call
                            // succeeds and returns data, AllExports is replaced with that status
                            // list.
                            this._dialogService.ShowMessage(this.View, new MessageArgs(MessageTypeEnum.Info, ResourceHelper.GetString("ModuleName"), string.Format(ResourceHelper.GetString("PreviewInProgress"), provider.friendlyName), MessageBoxButton.OK));
                            var items = this._pdxService.ExportOperations.CheckServiceStatus(CommandOperation.Read, new ExportTypeDTO(){
                                AccessToken = this.Connection.AccessToken,
                                DriveFolder = this.Connection.DriveFolder, DatasetID = this.Connection.DatasetID, Preview = false});
                            if (items.Validation.Succeeded)
                            {
                                if (items.Data != null)
                                {
                                    AllExports = items.Data;
                                }
                            }
                        }
                        else
                        {
                            // AllExports is null on the first load and after RequestReload.
                            // Creating a new list here means previews are appended to a fresh list
                            // rather than to earlier results.
                            if (AllExports == null)
                            {
                                AllExports = new List<ExportStatusDTO>();
                            }

                            // Put errors first so they appear in the Errors and Warnings report.
                            foreach (var export in previewResults.Data.Where(e => e.PreviewDatas != null && e.PreviewDatas.Any()))
                            {
                                foreach(var previewResult in export.PreviewDatas.Where(pd => pd.Summaries != null && pd.Summaries.Any()))
                                {
                                    // Orders summaries by kind of error. Summaries with an error
                                    // that has an empty Location and an ApplicationCode other than
                                    // FieldMissing come first, then summaries with an error that
                                    // has a Location, then the rest. Example: A has an error with
                                    // no Location and code X, and B has only a located error, so A
                                    // is accounting-level and B is not; the result is -1 and A
                                    // sorts first. Array.Sort is not stable, so summaries that
                                    // compare equal may change order.
                                    Array.Sort(previewResult.Summaries, 
                                        (s1, s2) =>
                                        {
                                            var s1AccountingLevel = false;
                                            var s1Field = false;
                                            var s2AccountingLevel = false;
                                            var s2Field = false;
                                            if (s1.ValidationResults != null)
                                            {
                                                foreach (var s in s1.ValidationResults.Where(s => s.FieldValidationResults != null && s.FieldValidationResults.Any()))
                                                {

                                                    // Both checks run for every validation result, so
                                                    // one summary can be both accounting-level and
                                                    // field-level; the accounting-level comparison is
                                                    // decided first.
                                                    if (s.FieldValidationResults.Where(fv => fv.Severity == "Error" && string.IsNullOrEmpty(fv.Location) && fv.ApplicationCode != "FieldMissing").FirstOrDefault() !=null)
                                                    {
                                                        s1AccountingLevel = true;
                                                    }

                                                    if (s.FieldValidationResults.Where(fv => fv.Severity == "Error" && !string.IsNullOrEmpty(fv.Location)).FirstOrDefault() != null)
                                                    {
                                                        s1Field = true;
                                                    }
                                                }
                                            }

                                            if (s2.ValidationResults != null)
                                            {
                                                foreach (var s in s2.ValidationResults.Where(s => s.FieldValidationResults != null && s.FieldValidationResults.Any()))
                                                {

                                                    if (s.FieldValidationResults.Where(fv => fv.Severity == "Error" && string.IsNullOrEmpty(fv.Location) && fv.ApplicationCode != "FieldMissing").FirstOrDefault() != null)
                                                    {
                                                        s2AccountingLevel = true;
                                                    }

                                                    if (s.FieldValidationResults.Where(fv => fv.Severity == "Error" && !string.IsNullOrEmpty(fv.Location)).FirstOrDefault() != null)
                                                    {
                                                        s2Field = true;
                                                    }
                                                }
                                            }
                            
                                            if (s1AccountingLevel && !s2AccountingLevel)
                                            {
                                                return -1;
                                            }

                                            if (!s1AccountingLevel && s2AccountingLevel)
                                            {
                                                return 1;
                                            }

                                            if (s1Field && !s2Field)
                                            {
                                                return -1;
                                            }

                                            if (!s1Field && s2Field)
                                            {
                                                return 1;
                                            }

                                            return 0;
                                    });
                                }
                            }

                            // Every preview result of the provider is queued, including results
                            // without preview data, which the sorting skipped.
                            pendingPreviews.AddRange(previewResults.Data);
                        }
                    }

                    if (pendingPreviews.Any())
                    {
                        foreach (var export in pendingPreviews)
                        {
                            // Adds an export when no existing entry has the same provider name
                            // (case-sensitive), or no entry has the same state, or no entry has
                            // the same request type; each test scans the whole list on its own.
                            // Example: AllExports holds P/Unsent/T. A new P/Unsent/T is skipped,
                            // while P/Unsent/U is added because no entry has type U. Entries
                            // queued by earlier providers match themselves in later iterations and
                            // are not added twice.
                            if (!AllExports.Any(a => string.Compare(a.Provider.name, export.Provider.name, false) == 0)
                                || !AllExports.Any(a => a.State == export.State)
                                || !AllExports.Any(a => a.RequestType == export.RequestType))
                            {
                                AllExports.Add(export);
                            }
                        }
                    }

                    if (AllExports != null && AllExports.Any())
                    {
                        // Rebuilt after each provider from all Unsent entries, so after the loop
                        // it covers every provider. It keeps its previous value when AllExports is
                        // null or empty.
                        this.PreviewExports = AllExports.Where(e => e.State == ImportExportStateType.Unsent).ToList();
                    }
                }
            }

            // Returns the accumulated log. Preview failures are recorded in it but do not stop the
            // remaining providers.
            return log;
        }

        #endregion

        #region VM Properties

        /// <summary>
        /// Created on first access. Setting _allDataLoader to null, as ExportTypeChanged does,
        /// makes the next ReloadData build a new loader. The loader runs GetAllData and passes its
        /// result to HandleAllDataResult.
        /// </summary>
        private AsyncProcessorBase AllDataLoader
        {
            get
            {
                return this._allDataLoader ?? (
                    this._allDataLoader = new DataServiceAsyncProperty<bool>(GetAllData, HandleAllDataResult));
            }
        }

        /// <summary>
        /// Same lazy pattern for the light refresh: RefreshAllData produces the export list and
        /// HandleRefreshedDataResult handles it. Nothing here resets this loader.
        /// </summary>
        private AsyncProcessorBase RefreshDataLoader
        {
            get
            {
                return this._refreshDataLoader ?? (
                    this._refreshDataLoader = new DataServiceAsyncProperty<ICollection<ExportStatusDTO>>(RefreshAllData, HandleRefreshedDataResult));
            }
        }

        private AsyncProcessorBase _allDataLoader;

        private AsyncProcessorBase _refreshDataLoader;

        /// <summary>
        /// Backing store for every export known to the dashboard. Export merges previews into it,
        /// while successful status calls replace it as a whole.
        /// </summary>
        private ICollection<ExportStatusDTO> _allExports;

        // All records, given back from the service
        private ICollection<ExportStatusDTO> AllExports
        {
            get
            {
                return this._allExports;
            }

            set
            {
                this.Set(() => this.AllExports, ref this._allExports, value);
            }
        }

        /// <summary>
        /// Set in Export from the Unsent entries of AllExports and cleared by RequestFullRefresh;
        /// FilterPreviews reads it.
        /// </summary>
        private ICollection<ExportStatusDTO> _previewExports;

        // Only previews are those that are in unsent state
        private ICollection<ExportStatusDTO> PreviewExports
        {
            get
            {
                return this._previewExports;
            }

            set
            {
                this.Set(() => this.PreviewExports, ref this._previewExports, value);
            }
        }

        // Tempoary list used for msgr instance
        private ICollection<ExportStatusDTO> UnsentExports
        {
            // Filled first by FilterPreviews and then by FilterExports, in that order, and sent to
            // the tabs in DataLoaded.
            get; set;
        }

        // Tempoary list used for msgr instance
        private ICollection<ExportStatusDTO> PendingExports
        {
            // Receives exports that have any preview entry in Pending or AwaitingFiles state.
            get; set;
        }

        // Tempoary list used for msgr instance
        private ICollection<ExportStatusDTO> RejectedExports
        {
            get; set;
        }

        // Tempoary list used for msgr instance
        private ICollection<ExportStatusDTO> CompletedExports
        {
            get; set;
        }

        private ICollection<EmployeeForPDXSummaryDTO> Employees
        {
            get; set;
        }

        /// <summary>
        /// Drive connection, set by Export or RefreshAllData after a successful Connect. Null means
        /// not connected, and OnClosed then skips its cleanup.
        /// </summary>
        private DriveInfoDTO Connection
        {
            get; set;
        }
        
        private DataServicesViewModelBase _selectedItem;
        
        public ObservableCollection<ViewModelBase> ViewModels
        {
            get; set;
        }

        public DataServicesViewModelBase SelectedItem
        {
            get
            {
                return this._selectedItem;
            }

            set
            {
                // Set returns true only when the value changes, so selecting the current tab again
                // does nothing. The locator resolves a view model by the selected item's runtime
                // type, and the result may be a different instance from value. Only when that
                // result is a DataServicesViewModelBase is HelpId notified and its view shown.
                if (this.Set(() => this.SelectedItem, ref this._selectedItem, value))
                {
                    // Fetch the corresponding view and swap out
                    if (value != null
                        && this._viewModelLocator.Resolve(value.GetType()) is DataServicesViewModelBase viewModel)
                    {
                        this.RaisePropertyChanged("HelpId");
                        this._localNavigationService.ShowViewModel(viewModel);
                    }
                }
            }
        }

        private string _processingMessage;

        public string ProcessingMessage
        {
            get
            {
                // Falls back to the localised GettingDataText whenever no message, or an empty
                // one, has been set.
                return string.IsNullOrEmpty(_processingMessage) ? ResourceHelper.GetString("GettingDataText") : _processingMessage;
            }

            set
            {
                Set(() => this.ProcessingMessage, ref _processingMessage, value);
            }
        }
        
        public override bool IsProcessing
        {
            get
            {
                return base.IsProcessing;
            }

            set
            {
                // Writes only on a change, and sets IsBusy to the same value so the two flags stay
                // equal.
                if (value != this.IsProcessing)
                {
                    base.IsProcessing = this.IsBusy = value;
                }
            }
        }

        private ICommand _refreshDataCommand;

        public ICommand RefreshDataCommand
        {
            get
            {
                // Created once on first access; each execution starts the light refresh, not a
                // full reload.
                return this._refreshDataCommand ?? (this._refreshDataCommand = new RelayCommand(() => this.RefreshData()));
            }
        }

        private string _lastUpdated;

        public string LastUpdated
        {
            get
            {
                return this._lastUpdated;
            }

            set
            {
                Set(() => this.LastUpdated, ref this._lastUpdated, value);
            }
        }

        private Dictionary<string, ImportExportRequestType> _providersRequestType;

        private Dictionary<string, ImportExportRequestType> ProvidersRequestType
        {
            get
            {
                // Created on first access with OrdinalIgnoreCase, so provider names that differ
                // only by case share one entry.
                if (this._providersRequestType == null)
                {
                    this._providersRequestType = new Dictionary<string, ImportExportRequestType>(StringComparer.OrdinalIgnoreCase);
                }

                return this._providersRequestType;
            }
        }

        /// <summary>
        /// Returns 0 when no tab is selected; the SelectedItem setter raises the change
        /// notification for this property.
        /// </summary>
        public int HelpId => this.SelectedItem?.HelpId ?? 0;

        #endregion

        #region Logic

        // Handles messages between other viewmodels
        private void HandleRefreshDataMessages(ExportRefreshDataMessage message)
        {
            // Message ids without a case here are ignored, including RefreshingAllData and
            // DataLoaded, which this class sends.
            switch (message.MessageId)
            {
                case RefreshDataMessageEnum.ExportTypeChanged:
                    {
                        // Asks whether to keep the new submission type. Yes saves it as the
                        // provider's preference and removes any session override; No stores it as
                        // an override for this session only. Either way, the next preview in
                        // Export uses the new type.
                        this._dialogService.ShowMessage(VisualTreeHelpers.GetParentView(this.View), new QuestionMessageArgs(ResourceHelper.GetString("ModuleName"),
                                                                    ResourceHelper.GetString("RememberSubmissionPreferenceText"),
                                                                    (r) =>
                                                                        {
                                                                            if (r.Result == MessageResultEnum.YES)
                                                                            {
                                                                                this._pdxService.PersistenceOperations.SetProviderSubmissionPreference(message.Provider, message.ExportType);

                                                                                if (this._overridePreferentialRequestType.ContainsKey(message.Provider))
                                                                                {
                                                                                    this._overridePreferentialRequestType.Remove(message.Provider);
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                if (this._overridePreferentialRequestType.ContainsKey(message.Provider))
                                                                                {
                                                                                    this._overridePreferentialRequestType[message.Provider] =
                                                                                        message.ExportType;
                                                                                }
                                                                                else
                                                                                {
                                                                                    this._overridePreferentialRequestType.Add(
                                                                                        message.Provider,
                                                                                        message.ExportType);
                                                                                }
                                                                            }

                                                                            // True when a loaded export already has this
                                                                            // provider and type. When none matches, the loader
                                                                            // is dropped and a full reload previews again with
                                                                            // the new type. When one matches, the loaded data is
                                                                            // kept and DataRefreshed filters it again.
                                                                            bool needReload = this.AllExports.Any(e =>
                                                                                e.Provider.name == message.Provider
                                                                                && e.RequestType == message.ExportType);

                                                                            if (!needReload)
                                                                            {
                                                                                this._allDataLoader = null;
                                                                                this.ReloadData();
                                                                            }
                                                                            
                                                                            // Records the choice in ProvidersRequestType, which
                                                                            // FilterPreviews reads. It also sets IsProcessing;
                                                                            // the branch below clears it when data is reused,
                                                                            // and HandleAllDataResult clears it after a reload.
                                                                            this.SwapData(message.Provider, message.ExportType);

                                                                            if (needReload)
                                                                            {
                                                                                this.MessengerInstance.Send(new ExportRefreshDataMessage(RefreshDataMessageEnum.DataRefreshed));
                                                                                this.IsProcessing = false;
                                                                            }
                                                                        }, MessageBoxButton.YesNo));
                        break;
                    }

                case RefreshDataMessageEnum.RequestReload:
                    if (message.RemoveRejected)
                    {
                        // Removes entries in place, so any tab still holding this collection from
                        // an earlier DataLoaded message sees the rejected entries gone.
                        Telerik.Windows.Controls.CollectionExtensions.RemoveAll(this.AllExports, e => e.State == ImportExportStateType.Rejected);
                    }

                    // Clearing the reference makes Export start a new list instead of merging into
                    // the old one.
                    this.AllExports = null;
                    this.ReloadData();
                    break;

                case RefreshDataMessageEnum.RequestRefresh:
                    this.RefreshData();
                    break;

                case RefreshDataMessageEnum.RequestFullRefresh:
                    // RefreshAllData does not rebuild PreviewExports. After this refresh, the Unsent list
                    // comes only from Created states in FilterExports.
                    this.PreviewExports = null;
                    this.RefreshData();
                    break;

                case RefreshDataMessageEnum.DataRefreshed:
                    // FilterPreviews must run first: it clears and fills UnsentExports, and
                    // FilterExports only adds to that list without clearing it.
                    this.FilterPreviews();
                    this.FilterExports();

                    var refreshDataMessage = new ExportRefreshDataMessage(RefreshDataMessageEnum.DataLoaded)
                    {
                        Connection = this.Connection,
                        AllExports = this.AllExports,
                        Unsent = this.UnsentExports,
                        Pending = this.PendingExports,
                        Rejected = this.RejectedExports,
                        Completed = this.CompletedExports,
                        TotalCompletedExports = this._historicalRecords
                    };

                    // Sent on the injected messenger. The lists are the same objects this class
                    // clears and refills on the next DataRefreshed.
                    this._messenger.Send(refreshDataMessage);

                    break;
            }
        }

        /// <summary>
        /// Rebuilds UnsentExports from PreviewExports. An export is kept when at least one of its
        /// preview entries is Unsent and some preview entry has the request type chosen for its
        /// provider. The ProvidersRequestType indexer throws when a provider has no recorded type,
        /// so each previewed provider needs an entry from Export or SwapData.
        /// </summary>
        private void FilterPreviews()
        {
            this.UnsentExports.Clear();

            if (this.PreviewExports != null)
            {
                foreach (var export in this.PreviewExports)
                {
                    if (export.PreviewDatas != null)
                    {
                        foreach (var pd in export.PreviewDatas)
                        {
                            if (pd != null && pd.State == ImportExportStateType.Unsent)
                            {
                                var exportType = this.ProvidersRequestType[export.Provider.name];

                                // Searches all preview entries of the export, not only the Unsent
                                // one found above. Example: with entries Unsent/type A and
                                // Completed/type B, and B chosen for the provider, the export is
                                // still added.
                                if (export.PreviewDatas.FirstOrDefault(pd1 => pd1.ExportType == exportType) != null)
                                {
                                    // Without this check, an export with several Unsent entries
                                    // would be added once for each of them.
                                    if (!this.UnsentExports.Contains(export))
                                    {
                                        this.UnsentExports.Add(export);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        // Regular filtering for state, done in addition to the previewer filtering
        private void FilterExports()
        {
            // UnsentExports is not cleared here; it keeps what FilterPreviews built, and Unsent
            // entries found below are added to it.
            this.PendingExports.Clear();
            this.RejectedExports.Clear();
            this.CompletedExports.Clear();

            if (this.AllExports != null)
            {
                foreach (var export in this.AllExports)
                {
                    if (export.PreviewDatas != null)
                    {
                        foreach (var pd in export.PreviewDatas)
                        {
                            if (pd != null)
                            {
                                // An export goes into every list that matches one of its preview
                                // states, so an export with Pending and Completed entries appears
                                // in both. A continue moves on to the next preview entry, and
                                // states not listed here are ignored.
                                switch (pd.State)
                                {
                                    case ImportExportStateType.Unsent:
                                        if (this.UnsentExports.Contains(export))
                                        {
                                            continue;
                                        }

                                        this.UnsentExports.Add(export);
                                        break;

                                    case ImportExportStateType.Pending:
                                    case ImportExportStateType.AwaitingFiles:
                                        if (this.PendingExports.Contains(export))
                                        {
                                            continue;
                                        }

                                        this.PendingExports.Add(export);
                                        break;

                                    case ImportExportStateType.Rejected:
                                        if (this.RejectedExports.Contains(export))
                                        {
                                            continue;
                                        }

                                        this.RejectedExports.Add(export);
                                        break;

                                    case ImportExportStateType.Completed:
                                        if (this.CompletedExports.Contains(export))
                                        {
                                            continue;
                                        }

                                        this.CompletedExports.Add(export);

                                        break;
                                }
                            }
                        }
                    }
                }
            }
        }

        private void ReloadData()
        {
            // Tells the tabs that a load is starting before the loader starts GetAllData.
            this.IsProcessing = true;
            this.MessengerInstance.Send(new ExportRefreshDataMessage(RefreshDataMessageEnum.RefreshingAllData));
            this.AllDataLoader.Start(true);
        }

        private void RefreshData()
        {
            this.IsProcessing = true;
            this.MessengerInstance.Send(new ExportRefreshDataMessage(RefreshDataMessageEnum.RefreshingAllData));
            // Same steps as ReloadData but uses the refresh loader, which re-reads the service
            // status without running previews again.
            this.RefreshDataLoader.Start(true);
        }

        /// <summary>
        /// Sets IsProcessing and records the provider's request type, overwriting any earlier
        /// entry; it loads no data itself.
        /// </summary>
        private void SwapData(string provider, ImportExportRequestType exportType)
        {
            this.IsProcessing = true;

            if (this.ProvidersRequestType.ContainsKey(provider))
            {
                this.ProvidersRequestType[provider] = exportType;
            }
            else
            {
                this.ProvidersRequestType.Add(provider, exportType);
            }
        }

        private void UpdateDate()
        {
            var dateHelper = new RelativeDateFormatter(
                ResourceHelper.GetString("LastUpdatedFormat"),
                ResourceHelper.GetString("LastUpdatedToday"),
                ResourceHelper.GetString("LastUpdatedYesterday"));

            // RelativeDateFormatter picks among the localised texts for today, yesterday and the
            // general format; LastUpdatedNever is shown when no load has run.
            this.LastUpdated = !this._lastUpdateFromService.HasValue ? ResourceHelper.GetString("LastUpdatedNever") : dateHelper.GetFormattedDate(this._lastUpdateFromService);
        }

        #endregion

        #region Dataservice

        /// <summary>
        /// Full load: records the start time, runs the payroll upgrade, previews all providers
        /// through Export and reads the historical count again. If Export returned any validation
        /// entries, the error response handler chooses one of three paths below.
        /// </summary>
        private DataServiceResult<bool> GetAllData()
        {
            var log = this._pdxService.CreateLog();
            this._lastUpdateFromService = DateTime.Now;
            this._pdxService.PayrollOperations.Upgrade();

            var support = this.Export(log);

            var res = this._pdxService.ExportOperations.CountHistoricalRecords();

            if (res.Validation.Succeeded)
            {
                var count = res.Data;
                this._historicalRecords = count;
            }
            var completedSuccessfully = true;
            if (support != null && support.Any())
            {
                var handler = new DataServicesErrorResponseHandler();

                var response = handler.HandleResponse(support);

                // Reconnect clears the log and repeats the whole export with force, so a new drive
                // connection is made; if the retry returns no entries, the result stays true.
                // LaunchManagementCentre shows a dialog, opens the management centre and returns
                // false. Any other response uses the log's own success.
                switch (response)
                {
                    case HandleResponseEnum.Reconnect:
                        log.Clear();
                        support = this.Export(log, true);
                        if (support != null && support.Any())
                        {
                            log.Add(support);
                            completedSuccessfully = log.Succeeded;
                        }
                        break;

                    case HandleResponseEnum.LaunchManagementCentre:
                        log.Clear();
                        this._dialogService.ShowMessage(this.View, new MessageArgs(MessageTypeEnum.Error, ResourceHelper.GetString("ModuleName"), "This VallaZo company isn’t currently set up for Pensions Data Exchange. You must first link your company from the online Management " +
                                                                                                                          "Centre which will now open.", MessageBoxButton.OK));
                        PDXManagementCentre.Instance.LaunchManagementCentre();
                        completedSuccessfully = false;
                        break;

                    default:
                        completedSuccessfully = log.Succeeded;
                        break;
                }
            }

            // The log is returned together with the flag; HandleAllDataResult reports the log's
            // errors before it looks at the flag.
            return new DataServiceResult<bool>(log, completedSuccessfully);
        }

        private void HandleAllDataResult(CallbackArgs<DataServiceResult<bool>> args)
        {
            var handler = new DataServiceErrorHandler(string.Empty, this._dialogService, this.View);

            // Validation errors are reported and end processing before the async state is checked.
            // A failed state with Data false, which GetAllData returns after its own dialog or a
            // failed log, stops quietly; any other failure shows a general error.
            if (handler.HasErrorsAndReport(args.Result?.Validation, string.Empty))
            {
                this.IsProcessing = false;
                return;
            }

            if (args.State == AsyncProcessorState.Successful)
            {
                this.IsProcessing = false;
                this.MessengerInstance.Send(new ExportRefreshDataMessage(RefreshDataMessageEnum.DataRefreshed));
                this.UpdateDate();
            }
            else if (!args.Result.Data)
            {
                this.IsProcessing = false;
            }
            else
            {
                this.IsProcessing = false;
                this._dialogService.ShowMessage(this.View, new MessageArgs(MessageTypeEnum.Error, ResourceHelper.GetString("ModuleName"), "An error occurred with your export", null, MessageBoxButton.OK));
            }
        }

        /// <summary>
        /// Light refresh: reconnects only when there is no connection, then replaces AllExports
        /// with the service status and reads the historical count again. Previews are not run
        /// again, so PreviewExports keeps its earlier value unless RequestFullRefresh cleared it.
        /// </summary>
        private DataServiceResult<ICollection<ExportStatusDTO>> RefreshAllData()
        {
            var log = this._pdxService.CreateLog();

            this._lastUpdateFromService = DateTime.Now;

            if (this.Connection == null)
            {
                var drive = this._pdxService.DriveOperations.Connect(CommandOperation.Read);

                if (drive.Validation.Succeeded)
                {
                    this.Connection = drive.Data;
                }

                log.Add(drive);
            }

            if (this.Connection != null)
            {
                var data = this._pdxService.ExportOperations.CheckServiceStatus(CommandOperation.Read, new ExportTypeDTO()
                {
                    AccessToken = this.Connection.AccessToken,
                    DriveFolder = this.Connection.DriveFolder, DatasetID = this.Connection.DatasetID, Preview = false});
                log.Add(data);

                if (data.Validation.Succeeded)
                {
                    // On failure, AllExports keeps its earlier value, and that value is what this
                    // method returns.
                    this.AllExports = data.Data;
                }
                else
                {
                    this.IsProcessing = false;
                    // The message includes the description of the last validation entry from the
                    // status call.
                    this._dialogService.ShowMessage(this.View, new MessageArgs(MessageTypeEnum.Error, ResourceHelper.GetString("ModuleName"), string.Format("An error occurred getting the status of your submissions from the service. {0}", data.Validation.Last().Description), MessageBoxButton.OK));
                }

                // The count is read even when the status call failed.
                var res = this._pdxService.ExportOperations.CountHistoricalRecords();

                if (res.Validation.Succeeded)
                {
                    var count = res.Data;
                    this._historicalRecords = count;
                }
            }

            return new DataServiceResult<ICollection<ExportStatusDTO>>(log, this.AllExports);
        }

        private void HandleRefreshedDataResult(CallbackArgs<DataServiceResult<ICollection<ExportStatusDTO>>> args)
        {
            var handler = new DataServiceErrorHandler(string.Empty, this._dialogService, this.View);

            // Unlike HandleAllDataResult, this handler has no quiet path: after validation errors
            // are checked, any unsuccessful state shows the refresh error.
            if (handler.HasErrorsAndReport(args.Result?.Validation, "An error occurred refreshing your data"))
            {
                this.IsProcessing = false;
                return;
            }

            if (args.State == AsyncProcessorState.Successful)
            {
                this.IsProcessing = false;
                this.MessengerInstance.Send(new ExportRefreshDataMessage(RefreshDataMessageEnum.DataRefreshed));
                this.UpdateDate();
            }
            else
            {
                this.IsProcessing = false;
                this._dialogService.ShowMessage(this.View, new MessageArgs(MessageTypeEnum.Error, ResourceHelper.GetString("ModuleName"), "An error occurred refreshing your data", MessageBoxButton.OK));
            }
        }

        #endregion

        #region Header Info

        public HeaderInfo HeaderInfo
        {
            // Returns the header instance created with the field, the same object on every access.
            get { return this._headerInfo; }
        }

        #endregion
    }
}
