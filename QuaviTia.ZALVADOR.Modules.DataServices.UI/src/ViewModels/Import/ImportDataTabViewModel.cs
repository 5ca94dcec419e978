/*
 * Drives an import tab that matches imported payroll records against the company's employees and
 * lets the user save the matches as opt-outs. A DataLoaded refresh message fills Imports,
 * ImportedFiles and Connection, and then LoadData builds the employee wrappers, counts failures
 * and picks one of three views. Save turns the loaded Employees into opt-out requests, stores an
 * import history and broadcasts DataPersisted, so it depends on LoadData having run first.
 * CSVImport uploads the chosen files through the stored Connection, so a DataLoaded message
 * carrying a connection must arrive before it. The computed error and text properties read this
 * shared state and are refreshed by explicit notifications.
 */
using System.Windows; /* MessageBoxButton */
using System.Windows.Input; /* ICommand */
using DataServices.UI.ViewModels;
using System;
using System.Linq;
using Druid.MVVM.WPF.Services; /* INavigationService, IDialogService, MessageArgs, MessageTypeEnum */
using DataServices.UI.Wrappers;
using GalaSoft.MvvmLight.Command; /* RelayCommand */
using SDK.API.Interfaces; /* IResult */
using System.Collections.ObjectModel;
using PensionProviders.AppServices.Interfaces;
using System.Collections.Generic;
using SDK.API.Interfaces.Enumerations;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Autoenrolment.AppServices.Interfaces;
using Common.UI.Helpers;
using PensionProviders.AppServices.Interfaces.Providers;
using DataServices.UI.Messaging;
using Microsoft.Win32;
using System.IO;
using UK.Payroll.Common.Theme;
using DataServices.UI.Helpers;

namespace DataServices.UI.ViewModels.Import
{
    public class ImportDataTabViewModel : DataServicesViewModelBase {
        #region Private Members
        private readonly IDialogService _dialogService;
        private readonly IAppServiceProviders _pdxService;
        private readonly IAppServiceAE _aeService;
        private readonly INavigationService _navService;

        private ICommand _saveCommand;
        private ICommand _csvImportCommand;
        private ObservableCollection<EmployeeImportWrapper> _employees;
        private int _failedEmployees;
        private ICommand _launchHelpCommand;
        #endregion
        #region Constructor
        /// <summary>
        /// The navigation service is passed to the base class and also kept in _navService, which
        /// Save uses to show the backup view.
        /// </summary>
        public ImportDataTabViewModel(INavigationService ns, IAppServiceProviders ps, IDialogService ds, IAppServiceAE ae)
            : base(ns)
        {
            _dialogService = ds;
            _pdxService = ps;
            _aeService = ae;
            _navService = ns;
            // Subscribes to refresh messages; the true argument makes MVVM Light deliver
            // subclasses of ImportRefreshDataMessage to this handler as well.
            MessengerInstance.Register<ImportRefreshDataMessage>(this, true, HandleRefreshDataMessages);
        }
        #endregion

        #region Public Properties
        public string Header {
            get {
                return ResourceHelper.GetString("ImportDataTabHeader");
            }
        }

        /// <summary>
        /// Saving is allowed only while the tab shows matched data, so the view change in LoadData
        /// or Save is what turns it on and off.
        /// </summary>
        public bool CanSave {
            get {
                return CurrentSelectedView == SelectedView.DataToImport;
            }
        }

        /// <summary>
        /// Fills the count placeholder with the number of wrapped employees, or 0 before any data
        /// is loaded.
        /// </summary>
        public string ImportActionText {
            get {
                return string.Format(ResourceHelper.GetString("ImportActionText"), Employees != null ? Employees.Count : 0);
            }
        }
        public string ImportEmployeeErrorText {
            get {
                return string.Format(ResourceHelper.GetString("ImportEmployeeErrorText"), FailedEmployees);
            }
        }

        /// <summary>
        /// Joins failed file names with a bare comma, so ["a.csv","b.csv"] becomes "a.csv,b.csv"
        /// inside the resource text.
        /// </summary>
        public string ImportFileErrorText {
            get {
                if (FailedFiles == null) {
                    return string.Empty;
                }
                return string.Format(ResourceHelper.GetString("ImportFileErrorText"), string.Join(",", FailedFiles));
            }
        }

        public string ImportDataTabHeading {
            get {
                if (CurrentSelectedView == SelectedView.UpToDate) {
                    return ResourceHelper.GetString("ImportUpToDateTitle");
                }
                return string.Empty;
            }
        }

        public ICommand SaveCommand {
            get {
                return _saveCommand ?? (_saveCommand = new RelayCommand(Save));
            }
        }

        public ICommand CSVImportCommand {
            get {
                return _csvImportCommand ?? (_csvImportCommand = new RelayCommand(CSVImport));
            }
        }

        /// <summary>
        /// The tab starts in the up-to-date view until a refresh message says otherwise.
        /// </summary>
        private SelectedView _currentSelectedView = SelectedView.UpToDate;
        public SelectedView CurrentSelectedView {
            get { return _currentSelectedView; }
            set {
                // Set returns true only when the value really changes, so the heading and CanSave
                // are re-announced only then.
                if (Set(() => CurrentSelectedView, ref _currentSelectedView, value)) {
                    RaisePropertyChanged(() => ImportDataTabHeading);
                    RaisePropertyChanged(() => CanSave);
                }
            }
        }

        /// <summary>
        /// Gives the number of wrapped employees, or 0 while Employees is still null.
        /// </summary>
        public int Tag {
            get {
                if (Employees == null) {
                    return 0;
                }
                return Employees.Count();
            }
        }

        public ObservableCollection<EmployeeImportWrapper> Employees {
            get {
                return _employees;
            }
            set {
                Set(() => Employees, ref _employees, value);
            }
        }

        private DriveInfoDTO Connection { get; set; }

        /// <summary>
        /// Imports, ImportedFiles and FailedFiles raise no change events, so anything bound to
        /// values derived from them must be re-announced by hand, as LoadData does.
        /// </summary>
        private List<PDXImportSummaryDTO> Imports { get; set; }
        private List<string> ImportedFiles { get; set; }
        private List<string> FailedFiles { get; set; }

        public int FailedEmployees {
            get { return _failedEmployees; }
            set {
                // Errors depends on this count, so it is re-announced along with the count.
                if (Set(() => FailedEmployees, ref _failedEmployees, value)) {
                    RaisePropertyChanged(() => Errors);
                }
            }
        }

        public bool Errors {
            get {
                return EmployeeErrors || FileErrors;
            }
        }

        public bool EmployeeErrors {
            get {
                int failed = FailedEmployees;
                return FailedEmployees > 0;
            }
        }

        /// <summary>
        /// Null and empty lists both count as no file errors.
        /// </summary>
        public bool FileErrors {
            get {
                return FailedFiles != null && FailedFiles.Any();
            }
        }

        public ICommand LaunchHelpCommand {
            get {
                // Creates the help command once; it opens the help page only when the redirect
                // resource exists.
                return _launchHelpCommand ??
                       (_launchHelpCommand =
                        new RelayCommand(
                            () => {
                                var redirectId = ResourceHelper.GetString("Help.PDXHome.RedirectId");
                                if(redirectId != null)
                                {
                                    AEWebRedirectHelper.NavigateTo(redirectId);
                                }
                            }));
            }
        }

        public override int HelpId { get { return HelpIds.ImportDataTab; } }

        #endregion

        #region Private Methods

        /// <summary>
        /// Only DataLoaded messages are handled. Each field is overwritten only by a non-empty
        /// value, so a message without employees or files keeps the values from an earlier message
        /// and LoadData works on them.
        /// </summary>
        private void HandleRefreshDataMessages(ImportRefreshDataMessage message) {
            if (message.MessageId == RefreshDataMessageEnum.DataLoaded) {
                if (message.Employees != null && message.Employees.Any()) {
                    Imports = message.Employees;
                }
                if (message.CSVFiles != null && message.CSVFiles.Any()) {
                    ImportedFiles = message.CSVFiles;
                }
                if (message.Connection != null) {
                    Connection = message.Connection;
                }
                LoadData();
            }
        }

        /// <summary>
        /// Matches imported payroll IDs against all employees, wraps the matches, and picks the
        /// view. With Imports still null it shows errors only if files were named, and otherwise
        /// shows up to date.
        /// </summary>
        private void LoadData() {
            if (Imports != null) {
                string[] importedEmployeesId = Imports.Select(a => a.PayrollId).ToArray();
                // With no payroll IDs at all, every imported file is marked failed from the start.
                if (importedEmployeesId == null || !importedEmployeesId.Any()) {
                    FailedFiles = ImportedFiles;
                }
                List<PDXSchemeDTO> syncedPDXPensionSchemes = new List<PDXSchemeDTO>();
                List<PensionProviders.AppServices.Interfaces.ProviderDTO> providers = new List<PensionProviders.AppServices.Interfaces.ProviderDTO>();
                // Passing null asks for employees with no filter. The result is read below to find
                // the ones named in the import.
                var allEmployees = _aeService.EmployeeOperations.GetEmployees(null);
                if (allEmployees.Validation.Succeeded) {
                    foreach (var emp in allEmployees.Data.Where(emp => emp.PayrollId != null && emp.PayrollId.Length > 30)) {
                        var truncatedPayId = emp.PayrollId.Substring(0, 30);
                    }
                }

                var employees = new Collection<EmployeeDTO>();
                foreach (var emp in allEmployees.Data) {
                    // FirstOrDefault is compared with null, so an employee whose PayrollId is null
                    // never counts as a match.
                    if (importedEmployeesId.FirstOrDefault(e => e == emp.PayrollId) != null) {
                        employees.Add(emp);
                    }
                }
                // Synced schemes and providers stay empty lists when their calls fail. The
                // wrappers are still built, just without that data.
                var allSyncedPDXPensionSchemes = _pdxService.PayrollOperations.GetSyncedPDXSchemes();
                if (allSyncedPDXPensionSchemes.Validation.Succeeded) {
                    syncedPDXPensionSchemes = allSyncedPDXPensionSchemes.Data.ToList();
                }
                var allProviders = _pdxService.ProviderOperations.GetProvidersWithSchemes();
                if (allProviders.Validation.Succeeded) {
                    providers = allProviders.Data.ToList();
                }

                // Every wrapper gets the full import list, schemes, providers and the AE service,
                // along with its own employee record.
                Employees =
                    new ObservableCollection<EmployeeImportWrapper>(
                        Druid.MVVM.WPF.Wrappers.WrapperFactory.WrapObjects<EmployeeImportWrapper, EmployeeDTO>(
                            employees,
                            dto => new EmployeeImportWrapper(dto, Imports, syncedPDXPensionSchemes, providers, _aeService)));
                // Counts imported IDs that found no employee. For example, 5 imported IDs with 3
                // matches gives 2.
                FailedEmployees = importedEmployeesId.Count() - Employees.Count();

                //When nothing can match to csv employees
                if (FailedEmployees == Imports.Count) {
                    CurrentSelectedView = SelectedView.Errors;
                    FailedFiles = ImportedFiles;
                }
                else {
                    // Only rows of type Upload mark their file as succeeded.
                    List<string> successFiles = Employees.Where(a => a.RequestType == ImportExportRequestType.Upload).Select(a => a.Filename).Distinct().ToList();

                    //When one csv added csv contains failed employees
                    if (successFiles != null && ImportedFiles != null && successFiles.Any()) {
                        // A file counts as failed when its path contains none of the successful
                        // file names. With files "C:\a.csv" and "C:\b.csv" and success list
                        // ["a.csv"], only "C:\b.csv" is failed. If no row succeeded, FailedFiles
                        // keeps its earlier value.
                        List<string> tempFailedFiles = new List<string>();
                        foreach (var file in ImportedFiles) {
                            if (!successFiles.Any(successFile => file.Contains(successFile))) {
                                tempFailedFiles.Add(file);
                            }
                        }
                        FailedFiles = tempFailedFiles;
                    }

                    // Matched employees open the data view, which also enables CanSave; with none
                    // matched, the errors view is shown.
                    CurrentSelectedView = Employees.Any() ? SelectedView.DataToImport : SelectedView.Errors;
                }
                // These properties are derived from FailedFiles, Employees and the failure count,
                // which are plain or already-set values, so the bindings must be told to re-read
                // them.
                RaisePropertyChanged(() => Errors);
                RaisePropertyChanged(() => FileErrors);
                RaisePropertyChanged(() => EmployeeErrors);
                RaisePropertyChanged(() => Tag);
                RaisePropertyChanged(() => ImportActionText);
                RaisePropertyChanged(() => ImportEmployeeErrorText);
                RaisePropertyChanged(() => ImportFileErrorText);
            }
            else {
                // No import summaries were ever received, so any named files all count as failed.
                if (ImportedFiles != null) {
                    CurrentSelectedView = SelectedView.Errors;
                    FailedFiles = ImportedFiles;
                    RaisePropertyChanged(() => Errors);
                    RaisePropertyChanged(() => FileErrors);
                    RaisePropertyChanged(() => ImportFileErrorText);
                }
                else {
                    CurrentSelectedView = SelectedView.UpToDate;
                }
            }
        }

        private void Save() {

            // The backup view is shown first, before any opt-out or history is written.
            _navService.ShowViewModel<BackupViewModel>(null, true, false);

            #region Apply Changes to database and send refresh pension message
            // A null request means the scheme lookup failed and the error has already been shown,
            // so nothing is written.
            List<OptOutDTO> optOutRequest = OptOutParameters();
            if (optOutRequest == null) {
                return;
            }
            var optOutResult = _aeService.OptOutOperations.OptOutEmployees(CommandOperation.Execute, optOutRequest);
            if (!optOutResult.Validation.Succeeded) {
                _dialogService.ShowMessage(this.View, new MessageArgs(MessageTypeEnum.Error, ResourceHelper.GetString("ModuleName"),
                                                                        optOutResult.Validation.Last().Description, MessageBoxButton.OK));
                return;
            }

            List<PayrollImportSummaryDTO> importData = ConstructImportHistoryData();
            // The history result is stored in the same variable. A failure here shows an error,
            // but the view still returns to up to date and DataPersisted is still sent.
            optOutResult = _pdxService.ImportOperations.StoreImportHistoryData(CommandOperation.Execute, importData);
            if (!optOutResult.Validation.Succeeded) {
                _dialogService.ShowMessage(this.View, new MessageArgs(MessageTypeEnum.Error, ResourceHelper.GetString("ModuleName"),
                                                                        optOutResult.Validation.Last().Description, MessageBoxButton.OK));
            }
            CurrentSelectedView = SelectedView.UpToDate;
            // Tells other listeners that the data was saved; this handler itself ignores anything
            // but DataLoaded.
            MessengerInstance.Send(new ImportRefreshDataMessage(RefreshDataMessageEnum.DataPersisted));
            #endregion
        }

        /// <summary>
        /// All rows share one timestamp taken before the loop. An employee with no matching summary
        /// is left out, and only the first summary per PayrollId supplies the import type.
        /// </summary>
        private List<PayrollImportSummaryDTO> ConstructImportHistoryData()
        {
            var now = DateTime.Now;
            List<PayrollImportSummaryDTO> history = new List<PayrollImportSummaryDTO>();
            foreach (var emp in Employees)
            {
                var payInfo = Imports.FirstOrDefault(a => a.PayrollId == emp.PayrollId);
                if (payInfo != null)
                {
                    history.Add(new PayrollImportSummaryDTO()
                    {
                        ImportAction = payInfo.ImportType,
                        Reference = emp.Reference,
                        Provider = emp.PensionProvider,
                        Fullname = emp.FullName,
                        NINumber = emp.NINumber,
                        DateTimeApplied = now
                    });
                }
            }
            return history;
        }

        /// <summary>
        /// Builds one opt-out item per company scheme assigned to an employee whose provider
        /// reference matches the employee's. For example, an employee with two schemes of which one
        /// matches yields one item, and one with no match yields none.
        /// </summary>
        private List<OptOutDTO> OptOutParameters()
        {
            List<OptOutDTO> optOutRequest = new List<OptOutDTO>();
            Dictionary<Int32, List<PensionSchemeDTO>> optInSchemes = new Dictionary<Int32, List<PensionSchemeDTO>>();
            // Looks up schemes for all wrapped employees in one call, keyed by employee reference.
            var pensionSchemeResult = _aeService.EmployeeOperations.GetCompanySchemesAssignedToEmployees(Employees.Select(e => e.Reference).ToArray());
            if (pensionSchemeResult.Validation.Succeeded)
            {
                optInSchemes = pensionSchemeResult.Data;
                foreach (var employee in Employees)
                {
                    foreach (var optInScheme in optInSchemes[employee.Reference].Where(l => l.ProvidersReference == employee.ProvidersReference))
                    {
                        var optOutItem = GenerateImportDTO(employee);
                        optOutItem.PensionScheme = optInScheme.UID;
                        optOutRequest.Add(optOutItem);
                    }
                }
            }
            else
            {
                // If the call fails, an error is shown and null is returned, so nothing is saved.
                _dialogService.ShowMessage(this.View, new MessageArgs(MessageTypeEnum.Error, ResourceHelper.GetString("ModuleName"),
                                                                        pensionSchemeResult.Validation.Last().Description, MessageBoxButton.OK));
                return null;
            }
            return optOutRequest;
        }

        private OptOutDTO GenerateImportDTO(EmployeeImportWrapper employee)
        {
            // Status is always AutoEnrolled, and Extended and RefundPaidDirectlyByProvider are always
            // false. Only the dates, type and refund figures come from the employee.
            return new OptOutDTO
            {
                Employee = employee.UID,
                JobHolderStatus = employee.AEType,
                AutoEnrolmentStatus = AutoEnrolmentStatus.AutoEnrolled,
                OptOutNoticeReceived = employee.OptOutDate,
                Extended = false,
                RefundContribution = employee.RefundContribution,
                EmployeeRefundAmount = employee.EmployeeRefundAmount,
                EmployerRefundAmount = employee.EmployerRefundAmount,
                RefundPaidDirectlyByProvider = false
            };
        }

        /// <summary>
        /// Lets the user pick several files, uploads them to the stored connection's folder and
        /// dataset, and on success sends a RequestRefresh message that carries the chosen file
        /// names.
        /// </summary>
        private void CSVImport() {
            var folderDialog = new OpenFileDialog() {
                Multiselect = true,
                Filter = ResourceHelper.GetString("OpenFileBrowserFilter"),
                InitialDirectory = Properties.Settings.Default.InitialDirectory
            };
            List<string> fileNames = new List<string>();
            // ShowDialog returns a nullable bool, so comparing with true treats a cancel and a
            // null result alike.
            if (folderDialog.ShowDialog() == true)
            {
                // The folder of the first chosen file is saved as the next starting folder before
                // the upload, so it is kept even if the upload fails.
                Properties.Settings.Default.InitialDirectory = Path.GetDirectoryName(folderDialog.FileNames.FirstOrDefault());
                Properties.Settings.Default.Save();
                fileNames.AddRange(folderDialog.FileNames);
                if (fileNames.Any()) {
                    var uploadResult = _pdxService.ImportOperations.UploadCSVFiles(CommandOperation.Execute, new ImportDTO() {
                        RequestType = ImportExportRequestType.Upload,
                        AccessToken = Connection.AccessToken,
                        DatasetID = Connection.DatasetID,
                        DriveFolder = Connection.DriveFolder,
                        CSVFileToUpload = fileNames
                    });
                    if (uploadResult.Validation.Succeeded) {
                        ImportRefreshDataMessage message = new ImportRefreshDataMessage(RefreshDataMessageEnum.RequestRefresh);
                        message.CSVFiles = fileNames;
                        MessengerInstance.Send(message);
                    } else {
                        // On failure only a fixed message is shown, and no refresh message is
                        // sent.
                        _dialogService.ShowMessage(this.View, new MessageArgs(MessageTypeEnum.Error, ResourceHelper.GetString("ModuleName"),
                                                                                "Sorry, an error occurred", MessageBoxButton.OK));
                    }
                }
            }
        }

        #endregion
    }
}
