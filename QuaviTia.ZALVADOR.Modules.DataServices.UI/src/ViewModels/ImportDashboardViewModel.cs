/*
 * Loads pension data-exchange import data in the background, hosts the four import tabs and passes
 * the results to them over the messenger. ViewHasLoaded selects the first tab and calls
 * ReloadData, which starts the lazily built loader; GetAllData connects if needed and fetches the
 * import data, and HandleAllDataResult then sends DataRefreshed. This instance receives that
 * message itself and builds a DataLoaded message through RefreshSchemaData and
 * ProcessChangedSchemes, comparing changed schemes with previously synced ones. Connection,
 * ChangedSchemes, Employees, CSVFiles and _requestType carry state between these steps. Closing
 * asks for confirmation when tabs hold changes, and closing deletes the drive folder and
 * unregisters every messenger recipient.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Common.UI.Helpers;
using Common.UI.ViewModel;
using DataServices.UI.Helpers;
using DataServices.UI.Messaging;
using DataServices.UI.ViewModels.Import;
using DataServices.UI.Wrappers;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using PensionProviders.AppServices.Interfaces;
using PensionProviders.AppServices.Interfaces.Providers;
using SDK.API.Interfaces;
using System.Collections.Generic;
using System.Linq;
using UK.Payroll.Common.Theme;
using SDK.AppServices;
using Common.UI.Interfaces;
using GalaSoft.MvvmLight.CommandWpf;
using AECommon.Helpers;
using Druid.MVVM.WPF.Wrappers;
using PensionProviders.AppServices.Interfaces.Providers;

namespace DataServices.UI.ViewModels
{
    public class ImportDashboardViewModel : PersistingViewModel
    {
        private readonly IAppServiceProviders _pdxService;
        private readonly IAppServiceAE _aeService;
        private readonly IViewProvider _viewProvider;
        private readonly IViewModelLocator _viewModelLocator;
        private readonly IDialogService _dialogService;
        /// <summary>
        /// Created in Initialise; SelectedItem navigates through it, so Initialise must run before
        /// any tab is selected.
        /// </summary>
        private SingleWindowNavigationService _localNavigationService;
        public HeaderInfo HeaderInfo => _headerInfo;
        private readonly HeaderInfo _headerInfo = new HeaderInfo("Import", true);
        /// <summary>
        /// Holds the enum default until GetAllData resets it after the first load; RequestRefresh
        /// switches it to Import for one load only.
        /// </summary>
        private ImportExportRequestType _requestType;
        /// <summary>
        /// Built once on first use by AllDataLoader and reused by every later ReloadData.
        /// </summary>
        private AsyncProcessorBase _allDataLoader;
        private string _processingMessage;

        public ImportDashboardViewModel(
                    INavigationService ns,
                    IAppServiceProviders pdx,
                    IAppServiceAE ae, IViewProvider vp,
                    IViewModelLocator vml,
                    IDialogService ds) : base(ns)
        {
            _pdxService = pdx;
            _aeService = ae;
            _viewModelLocator = vml;
            _viewProvider = vp;
            _dialogService = ds;

            // The order here is the tab order: index 0, the data tab, is the one ViewHasLoaded and
            // DataPersisted fall back to.
            ViewModels = new ObservableCollection<ViewModelBase>
            {
                _viewModelLocator.Resolve<ImportDataTabViewModel>(),
                _viewModelLocator.Resolve<ImportHistoryTabViewModel>(),
                _viewModelLocator.Resolve<SchemeUpdateTabViewModel>(),
                _viewModelLocator.Resolve<SchemeSyncTabViewModel>(),

            };

            // This instance receives its own RefreshingAllData and DataLoaded messages too;
            // HandleRefreshDataMessages ignores every id it has no case for.
            MessengerInstance.Register<ImportRefreshDataMessage>(this, true, HandleRefreshDataMessages);
        }

        public override void Initialise(IView view)
        {
            // Gives the tabs their own navigation service inside this view, so tab switching does
            // not go through the outer navigation service passed to the base.
            _localNavigationService =
                    new SingleWindowNavigationService(view, _viewProvider, _viewModelLocator);
            base.Initialise(view);
        }

        public override void ViewHasLoaded(IView view)
        {
            base.ViewHasLoaded(view);

            // Select the first ViewModel
            if (ViewModels.Count > 0)
            {
                SelectedItem = (DataServicesViewModelBase)ViewModels[0];
            }

            ReloadData();
        }
        /// <summary>
        /// Calls closingAction(true) right away when there is nothing to warn about; otherwise the
        /// answer to a Yes/No question decides, so closing can complete later, inside the dialog
        /// callback.
        /// </summary>
        public override void OnClosing(Action<bool> closingAction)
        {
            var hasChanges = false;
            var importedUpdates = false;
            var closeMessage = string.Empty;

            foreach (ViewModelBase t in ViewModels)
            {
                if (t is SchemeSyncTabViewModel vm)
                {
                    // hasChanges is overwritten on each matching tab, but the loop breaks as soon
                    // as it is true, so the result means any sync or update tab has changes.
                    hasChanges = vm.HasChanges;

                    // Once true, importedUpdates stays true: a Tag above zero on either tab
                    // counts.
                    if (!importedUpdates)
                        importedUpdates = vm.Tag > 0;
                }

                if (t is SchemeUpdateTabViewModel sm)
                {
                    hasChanges = sm.HasChanges;

                    if (!importedUpdates)
                        importedUpdates = sm.Tag > 0;
                }

                if (hasChanges)
                    break;
            }

            // Unsaved tab changes take priority; the second warning is shown only for imported
            // updates when employees or changed schemes from the last load are still held.
            if (hasChanges)
            {
                closeMessage = ResourceHelper.GetString("CancelWithChanges");
            }
            else if (importedUpdates)
            {

                if ((this.Employees != null && this.Employees.Any()) ||
                    (this.ChangedSchemes != null && this.ChangedSchemes.Any()))
                {
                    closeMessage = ResourceHelper.GetString("CancelWithoutAddressingChanges");
                }
            }

            if (!string.IsNullOrEmpty(closeMessage))
            {
                var title = ResourceHelper.GetString("ConfirmCloseCaption");
                _dialogService.ShowMessage(
                    VisualTreeHelpers.GetParentView(View),
                    new QuestionMessageArgs(title, closeMessage, r =>
                    {
                        closingAction(r.Result == MessageResultEnum.Yes);
                    })
                );
            }
            else
            {
                closingAction(true);
            }
        }

        public override void OnClosed()
        {
            // Connection is only set after a successful connect in Import, so the drive folder is
            // only deleted when a connection was made.
            if (this.Connection != null)
            {
                _pdxService.DriveOperations.DeleteFolder(CommandOperation.Read,
                    new DriveInfoDTO
                    {
                        DriveFolder = this.Connection.DriveFolder,
                        AccessToken = this.Connection.AccessToken,
                        DatasetID = this.Connection.DatasetID
                    }
                );
            }

            // Each tab is unregistered too, so tabs stop receiving refresh messages after the
            // dashboard closes.
            MessengerInstance.Unregister(this);
            foreach (var viewModelBase in ViewModels)
            {
                MessengerInstance.Unregister(viewModelBase);
            }
            base.OnClosed();
        }


        public bool HasImported { get; set; }

        #region Private Processors

        /// <summary>
        /// Returns null on success, the connection validation if connecting fails, or the whole log
        /// if fetching the import data fails; GetAllData treats a null or empty result as a
        /// successful receipt. A new connection is made only when none is held or force is true,
        /// and every result is also added to the log passed in.
        /// </summary>
        private IValidationCollection Import(IValidationCollection log, bool force = false)
        {
            if (Connection == null || force)
            {
                #region Connections

                var connectionResult = _pdxService.DriveOperations.Connect(CommandOperation.Read);
                log.Add(connectionResult);

                if (connectionResult.Validation.Succeeded)
                {
                    Connection = connectionResult.Data;
                }
                else
                {
                    return connectionResult.Validation;
                }

                #endregion Connections
            }

            #region Receipt

            // importDTO reads the Connection set just above or kept from an earlier load, together
            // with the current _requestType.
            var receiptResult = _pdxService.ImportOperations.GetImportData(CommandOperation.Read, importDTO());

            log.Add(receiptResult);

            if (receiptResult.Validation.Succeeded)
            {
                // Each scheme in the import data is wrapped so ProcessChangedSchemes can compare
                // and flag it later.
                List<DataServicesPensionSchemeWrapper> changedSchemes = receiptResult.Data.Schemes.Select(
                        DataServicesPensionSchemeWrapper.Factory.CreateFromPDXScheme).ToList();

                ChangedSchemes = changedSchemes;
                Employees = receiptResult.Data.Employees.ToList();
            }
            else
            {
                return log;
            }

            #endregion Receipt

            return null;
        }

        /// <summary>
        /// Builds the request from the held connection's token, folder and dataset id; returns null
        /// when no connection is held.
        /// </summary>
        private ImportDTO importDTO()
        {
            if (Connection != null)
            {
                return new ImportDTO
                {
                    AccessToken = Connection.AccessToken,
                    DriveFolder = Connection.DriveFolder,
                    DatasetID = Connection.DatasetID,
                    RequestType = _requestType
                };
            }
            else
            {
                return null;
            }
        }

        private AsyncProcessorBase AllDataLoader

        {
            get
            {
                if (_allDataLoader == null)
                {
                    _allDataLoader = new DataServiceAsyncProperty<bool>(GetAllData, HandleAllDataResult);
                }

                return _allDataLoader;
            }
        }

        /// <summary>
        /// Work function of the loader: runs the payroll upgrade, then Import, and returns the log
        /// with a flag saying whether the receipt succeeded. The flag stays true when Import
        /// reports nothing.
        /// </summary>
        DataServiceResult<bool> GetAllData()
        {
            var log = _pdxService.CreateLog();

            _pdxService.PayrollOperations.Upgrade();


            IValidationCollection connectionAndReceiptResult = Import(log);

            var successfulReceipt = true;

            if ((connectionAndReceiptResult != null) && (connectionAndReceiptResult.Any()))
            {
                // Deal with automated receipt
                var responseHandler = new DataServicesErrorResponseHandler();

                // The error handler decides the recovery: Reconnect retries Import with a forced
                // new connection, LaunchManagementCentre tells the user and opens the online
                // centre, and any other answer takes the log's own success.
                switch (responseHandler.HandleResponse(connectionAndReceiptResult))
                {
                    case HandleResponseEnum.Reconnect:
                        // The log is cleared before the retry so the failed first attempt is not
                        // reported; if the retry returns nothing, the receipt stays successful.
                        log.Clear();

                        var connectionResultNew = Import(log, true);

                        if (connectionResultNew != null && connectionResultNew.Any())
                        {
                            log.Add(connectionResultNew);

                            successfulReceipt = log.Succeeded;
                        }

                        break;

                    case HandleResponseEnum.LaunchManagementCentre:
                        log.Clear();

                        _dialogService.ShowMessage(this.View, new MessageArgs(
                            MessageTypeEnum.Error, ResourceHelper.GetString("ModuleName"),
                            "This VallaZo company isn’t currently set up for Pensions Data Exchange. You must first link your company from the online Management Centre which will now open."));

                        PDXManagementCentre.Instance.LaunchManagementCentre();

                        successfulReceipt = false;

                        break;

                    default:
                        successfulReceipt = log.Succeeded;
                        break;
                }
            }

            // An Import request set by RequestRefresh applies to this one load only. Later loads go
            // back to the default request.
            _requestType = ImportExportRequestType.GetEmployeeListingAndPayData;

            return new DataServiceResult<bool>(log, successfulReceipt);
        }

        /// <summary>
        /// Completion callback for the loader. Reported errors end processing with no message; a
        /// successful run ends processing and sends DataRefreshed, which HandleRefreshDataMessages
        /// turns into DataLoaded.
        /// </summary>
        void HandleAllDataResult(CallbackArgs<DataServiceResult<bool>> args)
        {
            var handler = new DataServiceErrorHandler("", _dialogService, View);

            if (handler.HasErrorsAndReport(args.Result?.Validation, ""))
            {
                IsProcessing = false;
                return;
            }

            if (args.State == AsyncProcessorState.Successful)
            {
                IsProcessing = false;

                MessengerInstance.Send(new ImportRefreshDataMessage(RefreshDataMessageEnum.DataRefreshed));
            }
            else
            {
                // For any other state, processing ends only when the returned flag is false.
                if (!args.Result.Data)
                {
                    IsProcessing = false;
                }
            }
        }

        #region Processing message (loading dataservices)

        /// <summary>
        /// Falls back to the GettingDataText resource whenever no message, or an empty one, has
        /// been set.
        /// </summary>
        public string ProcessingMessage
        {
            get
            {
                if (!string.IsNullOrEmpty(_processingMessage)) return _processingMessage;

                return ResourceHelper.GetString("GettingDataText");
            }

            set
            {
                Set(() => ProcessingMessage, ref _processingMessage, value);
            }
        }


        public override bool IsProcessing
        {
            get { return base.IsProcessing; }
            set
            {
                // Passes the value to the base only when it differs, so repeated sets of the same
                // value do nothing.
                if (value != IsProcessing)
                {
                    base.IsProcessing = value;
                }
            }
        }

        #endregion Processing message (loading dataservices)

        private List<DataServicesPensionSchemeWrapper> ChangedSchemes { get; set; }

        private List<PDXImportSummaryDTO> Employees { get; set; }

        private DriveInfoDTO Connection { get; set; }

        #endregion Private Processors

        #region Bind Items

        public ObservableCollection<ViewModelBase> ViewModels { get; set; }

        private DataServicesViewModelBase _selectedItem;
        public DataServicesViewModelBase SelectedItem
        {
            get
            {
                return _selectedItem;
            }
            // Leaving the sync tab while it has changes needs a Yes answer; that answer clears its
            // changes and then selects and navigates as usual. On No, or with no answer, the
            // current tab stays selected.
            set
            {
                var canSetSelectedItem = false;

                if (_selectedItem is SchemeSyncTabViewModel)
                {
                    if (((SchemeSyncTabViewModel)_selectedItem).HasChanges)
                    {
                        var title = ResourceHelper.GetString("ConfirmCloseCaption");
                        var message = ResourceHelper.GetString("CancelWithChanges");

                        _dialogService.ShowMessage(
                            VisualTreeHelpers.GetParentView(View),
                            new QuestionMessageArgs(title, message, r =>
                            {
                                if (r.Result == MessageResultEnum.Yes)
                                {
                                    ((SchemeSyncTabViewModel)_selectedItem).ClearChanges();

                                    // Set returns false when the value is unchanged, so choosing
                                    // the current tab again neither navigates nor raises HelpId.
                                    if (Set(() => SelectedItem, ref _selectedItem, value))
                                    {
                                        // The view model shown is resolved from the locator by the
                                        // new item's type, not the item itself.
                                        var viewModel = _viewModelLocator.Resolve(value.GetType()) as DataServicesViewModelBase;

                                        if (viewModel != null)
                                        {
                                            _localNavigationService.ShowViewModel(viewModel);

                                            RaisePropertyChanged(() => HelpId);
                                        }
                                    }
                                }
                            })
                        );
                    }
                    else
                    {
                        canSetSelectedItem = true;
                    }
                }
                else
                {
                    canSetSelectedItem = true;
                }

                if (canSetSelectedItem)
                {
                    if (Set(() => SelectedItem, ref _selectedItem, value))
                    {
                        var viewModel = _viewModelLocator.Resolve(value.GetType()) as DataServicesViewModelBase;

                        if (viewModel != null)
                        {
                            _localNavigationService.ShowViewModel(viewModel);

                            RaisePropertyChanged(() => HelpId);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Set from a RequestRefresh message and copied into every DataLoaded message; it stays set
        /// for later loads until another RequestRefresh replaces it.
        /// </summary>
        private List<string> CSVFiles { get; set; }

        #endregion Bind Items

        #region Help

        /// <summary>
        /// Follows the selected tab, and is 0 when no tab is selected; it is raised after each
        /// navigation.
        /// </summary>
        public int HelpId => SelectedItem?.HelpId ?? 0;

        #endregion Help

        #region Refresh

        /// <summary>
        /// Marks processing first and tells listeners that a refresh has started, then starts the
        /// loader; the result comes back through HandleAllDataResult.
        /// </summary>
        private void ReloadData()
        {
            IsProcessing = true;

            MessengerInstance.Send(new ImportRefreshDataMessage(RefreshDataMessageEnum.RefreshingAllData));

            AllDataLoader.Start(true);
        }

        private void HandleRefreshDataMessages(ImportRefreshDataMessage message)
        {

            switch (message.MessageId)
            {
                case RefreshDataMessageEnum.DataRefreshed:

                    // The DataLoaded message is filled from the data held after the load and then
                    // sent to the tabs.
                    var refreshDataMessage = new ImportRefreshDataMessage(RefreshDataMessageEnum.DataLoaded);

                    RefreshSchemaData(ref refreshDataMessage);

                    MessengerInstance.Send(refreshDataMessage);

                    break;

                case RefreshDataMessageEnum.RequestRefresh:

                    CSVFiles = new List<string>();
                    // Import applies to the next load only: GetAllData sets the default request
                    // back once the load has run.
                    _requestType = ImportExportRequestType.Import;
                    CSVFiles = message.CSVFiles;
                    ReloadData();
                    break;

                case RefreshDataMessageEnum.DataPersisted:
                    {
                        HasImported = true;

                        // After data is saved, the sync or update tab is left for the first tab
                        // only when its Tag is 0; a tab with a Tag above 0 stays selected.
                        if (this.SelectedItem is SchemeSyncTabViewModel && ((SchemeSyncTabViewModel)this.SelectedItem).Tag == 0 ||
                            this.SelectedItem is SchemeUpdateTabViewModel && ((SchemeUpdateTabViewModel)this.SelectedItem).Tag == 0)
                        {
                            // Select the first ViewModel
                            if (ViewModels.Count > 0)
                            {
                                SelectedItem = (DataServicesViewModelBase)ViewModels[0];
                            }
                        }

                        break;
                    }
            }
        }


        /// <summary>
        /// Runs only when both services are present. CSVFiles is always copied, even when null,
        /// while employees and the connection are copied only when present, so the message keeps
        /// its own values otherwise. Scheme lists are filled only when changed schemes exist.
        /// </summary>
        public void RefreshSchemaData(ref ImportRefreshDataMessage refreshDataMessage)
        {
            if (_pdxService != null && _aeService != null)
            {
                if (ChangedSchemes != null && ChangedSchemes.Any())
                {
                    ProcessChangedSchemes( ref refreshDataMessage, ChangedSchemes);
                }

                refreshDataMessage.CSVFiles = CSVFiles;

                if (Employees != null && Employees.Any())
                {
                    refreshDataMessage.Employees = Employees;
                }

                if (Connection != null)
                {
                    refreshDataMessage.Connection = Connection;
                }

            }
        }

        /// <summary>
        /// Compares each changed scheme from the import with the schemes synced before, matched by
        /// UUID. A match with a differing contribution goes into UpdatedSchemes; a scheme with no
        /// match goes into NewSchemes. The company's own schemes are read only to list matched and
        /// unmatched schemes when new schemes exist.
        /// </summary>
        private void ProcessChangedSchemes(ref ImportRefreshDataMessage refreshDataMessage, List<DataServicesPensionSchemeWrapper> changedSchemes)
        {
            var schemesResult = _aeService.PensionSchemeOperations.GetPensionSchemesForDataServices();
            // Data is taken without checking this call's validation; only the company scheme
            // result is checked below.
            var previouslyMatchedPDXSchemes = _pdxService.PayrollOperations.GetSyncedPDXSchemes().Data;

            if (schemesResult.Validation.Succeeded)
            {
                if (schemesResult.Data != null)
                {
                    // Synced schemes are wrapped here with their Primary flag; the copy sent as
                    // PreviouslyMatchedSchemes further down uses false instead.
                    var schemes = new ObservableCollection<DataServicesPensionSchemeWrapper>
                        (WrapperFactory.WrapObjects<DataServicesPensionSchemeWrapper, PDXSchemeDTO>(previouslyMatchedPDXSchemes, dto=> new DataServicesPensionSchemeWrapper(DtoMapHelper.MapDto(dto), dto.Provider, dto.PayrollPensionDescription, dto.Primary)
                    ));


                    foreach (var changedScheme in changedSchemes)
                    {
                        // Equals also matches two null UUIDs. A changed scheme that matches
                        // several synced entries is compared with, and can be added for, each one.
                        IEnumerable<DataServicesPensionSchemeWrapper> cSchemes = schemes.Where(cs => Equals(cs.UUID, changedScheme.UUID));

                        if (cSchemes.FirstOrDefault() != null)
                        {
                            foreach (var cScheme in cSchemes)
                            {
                                var mismatch = false;

                                // The employer value is compared only when both sides carry one.
                                // The employee value below is compared only when both
                                // sides carry one.
                                if (changedScheme.EmployerPercentageOrAmountToDeduct != null && cScheme.EmployerPercentageOrAmountToDeduct != null)
                                {
                                    if (changedScheme.EmployerPercentageOrAmountToDeduct.Value != cScheme.EmployerPercentageOrAmountToDeduct.Value)
                                    {
                                        // Both sides are flagged so each list can mark the
                                        // mismatch. For example, an employer value of 5 against a
                                        // synced 3 flags both and sends the changed scheme as
                                        // updated, while 5 against a missing value is not
                                        // compared.
                                        changedScheme.EmployerContributionMismatch = true;
                                        cScheme.EmployerContributionMismatch = true;
                                        mismatch = true;
                                    }
                                }

                                if (cScheme.EmployeePercentageOrAmountToDeduct != null)
                                {
                                    if (changedScheme.EmployeePercentageOrAmountToDeduct != null)
                                    {
                                        if (changedScheme.EmployeePercentageOrAmountToDeduct.Value != cScheme.EmployeePercentageOrAmountToDeduct.Value)
                                        {
                                            changedScheme.EmployeeContributionMismatch = true;
                                            cScheme.EmployeeContributionMismatch = true;
                                            mismatch = true;
                                        }
                                    }
                                }

                                if (mismatch)
                                {
                                    // The reference and sync selection of the synced scheme are
                                    // copied onto the changed one so the update keeps them.
                                    changedScheme.Reference = cScheme.Reference;
                                    changedScheme.SelectedForSync = cScheme.SelectedForSync;

                                    refreshDataMessage.UpdatedSchemes.Add(changedScheme);
                                    // The synced side goes into MatchedUpdatedSchemes as a company
                                    // scheme wrapper built from Save.
                                    refreshDataMessage.MatchedUpdatedSchemes.Add(new CompanyPensionSchemeWrapper(cScheme.Save()));
                                }
                            }

                            // P16- Could not find this guid in the PDX set
                        }
                        else
                        {
                            refreshDataMessage.NewSchemes.Add(changedScheme);
                        }
                    }

                    if (refreshDataMessage.NewSchemes.FirstOrDefault() != null)
                    {
                        // Company schemes with no UUID are offered as unmatched, and those with a
                        // UUID as already matched, so new schemes can be linked to an existing
                        // company scheme.
                        refreshDataMessage.UnmatchedSchemes = new ObservableCollection<CompanyPensionSchemeWrapper>
                            (WrapperFactory.WrapObjects<CompanyPensionSchemeWrapper, DataServicesPensionSchemeDTO>(schemesResult.Data.Where(cs => cs.UUID == null), dto=> new CompanyPensionSchemeWrapper(dto)));

                        refreshDataMessage.MatchedSchemes = new ObservableCollection<CompanyPensionSchemeWrapper>
                            (WrapperFactory.WrapObjects<CompanyPensionSchemeWrapper, DataServicesPensionSchemeDTO>(schemesResult.Data.Where(cs => cs.UUID != null), dto=> new CompanyPensionSchemeWrapper(dto)));
                    }

                    if (previouslyMatchedPDXSchemes != null && previouslyMatchedPDXSchemes.Any())
                    {
                        refreshDataMessage.PreviouslyMatchedSchemes = new ObservableCollection<DataServicesPensionSchemeWrapper>
                            (WrapperFactory.WrapObjects<DataServicesPensionSchemeWrapper, PDXSchemeDTO>(previouslyMatchedPDXSchemes, dto=> new DataServicesPensionSchemeWrapper(DtoMapHelper.MapDto(dto), dto.Provider, dto.PayrollPensionDescription, false)
                            ));
                    }
                }
            }
            else
            {
                // Only a failed company scheme lookup shows this error; a successful result with
                // null data leaves every scheme list in the message unchanged.
                _dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.Error, "Error", "There was a problem retrieving the list of providers.", MessageBoxButton.OK));
            }
        }
        #endregion Refresh
    }


}
