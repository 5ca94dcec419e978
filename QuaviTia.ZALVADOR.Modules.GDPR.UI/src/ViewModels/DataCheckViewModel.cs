/*
 * Drives the data check page: the user picks a date, a search task is started on the GDPR service
 * and polled until it stops running, and the finished rows fill the grid. The grid rows then feed
 * either a report preview, built through DataCheckReportStrategy and the reporting service, or a
 * CSV file chosen in a save dialog. The search loader and the report builder share _searchedDate,
 * which is written only when a search succeeds, so a report carries the date of the rows on
 * screen. Cancelling takes the loader out of its loading state, and the polling loop sees this and
 * cancels the server task.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Interop;
using Common.UI.Helpers;
using Common.UI.Reporting;
using Common.UI.ViewModel;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.Validation;
using Druid.MVVM.WPF.ViewModel;
using Druid.MVVM.WPF.Wrappers;
using GalaSoft.MvvmLight.Command;
using GDPR.AppServices.Interfaces;
using GDPR.AppServices.Interfaces.DTOs;
using GDPR.UI.Helpers;
using GDPR.UI.Interfaces;
using GDPR.UI.Reporting;
using GDPR.UI.Wrappers;
using Microsoft.Win32;
using Reporting.AppServices.Interfaces;
using SDK.API.Interfaces;
using UK.Payroll.Common.Theme;
using AdditionalReportDataDTO = Reporting.AppServices.Interfaces.AdditionalReportDataDTO;
using Environment = System.Environment;
using ResourceHelper = UK.Payroll.Common.Theme.ResourceHelper;

namespace GDPR.UI.ViewModels
{
    /// <summary>
    /// ViewModel for the Data Check Search Results Page
    /// </summary>
    public class DataCheckViewModel : SingleGridViewModel<DataCheckWrapper, DataCheckResponseDTO, NoFiltersEnum>, IHeaderProvider
    {
        public string Header => ResourceHelper.GetString("DataCheck.Title");
        #region Constructor

        private readonly IReportHelperService _reportingService;
        private readonly IGDPRAppService _gdprService;
        private readonly IAppServiceReporting _rep;


        public DataCheckViewModel(INavigationService ns,
                                 IReportHelperService rhs,
                                 IGDPRAppService gdprService,
                                 IDialogService ds,
                                 IAppServiceReporting rep) : base(ns,false)
        {
            _reportingService = rhs;
            _gdprService = gdprService;
            _rep = rep;
            // Validation is switched off here and again in OnViewActivated each time the page is
            // activated.
            EnableValidation(false);
            GeneralValidationFailureText = "There are validation errors. You must correct these before you can continue.";
        }
        #endregion

        #region overridden base members

        /// <summary>
        /// The please wait text to display while the grid is loading
        /// </summary>
        public string PleaseWaitText => ResourceHelper.GetString("DataCheck.Searching");

        /// <summary>
        /// This grid has no filters, so every item passes through unchanged.
        /// </summary>
        protected override Func<IEnumerable<DataCheckWrapper>, IEnumerable<DataCheckWrapper>> Filter(NoFiltersEnum filter,
                                                                                                    object tag = null)
        {
            return l => l;
        }
        #endregion


        #region Commands

        /// <summary>
        /// Print and CSV share CanPrint, so both are enabled only while AllItems holds at least one
        /// row.
        /// </summary>
        private ICommand _printCommand;
        public ICommand PrintCommand
        {
            get
            {
                if (_printCommand == null)
                {
                    _printCommand = new RelayCommand(OnPrint, CanPrint);
                }
                return _printCommand;
            }
        }

        private ICommand _csvCommand;
        public ICommand CSVCommand
        {
            get
            {
                if (_csvCommand == null)
                {
                    _csvCommand = new RelayCommand(OnCSV, CanPrint);
                }
                return _csvCommand;
            }
        }

        /// <summary>
        /// Find is gated by CanFind, and that gate is what keeps SelectedDate.Value in the search
        /// loader from being read on a null date.
        /// </summary>
        private ICommand _findCommand;
        public ICommand FindCommand
        {
            get
            {
                if (_findCommand == null)
                {
                    _findCommand = new RelayCommand(OnFind, CanFind);
                }
                return _findCommand;
            }
        }

        /// <summary>
        /// Cancelling goes through AllDataLoader.Cancel; the search loop notices on its next poll
        /// that the loader is no longer loading and cancels the server task.
        /// </summary>
        private ICommand _cancelSearchCommand;
        public ICommand CancelSearchCommand
        {
            get
            {
                return _cancelSearchCommand ?? (_cancelSearchCommand = new RelayCommand(CancelSearch));
            }
        }


        public ICommand ReadMoreHyperlinkCommand
        {
            get { return _readMoreHyperlinkCommand ?? (_readMoreHyperlinkCommand = new RelayCommand(() =>
            {
                // The link does nothing when the resource lookup returns null.
                string redirectID = ResourceHelper.GetString("DataCheck.Help.RedirectId");
                if (redirectID != null)
                {
                    AEWebRedirectHelper.NavigateTo(redirectID);
                }
            })); }
        }
        #endregion

        #region Validated Properties
        [MethodValidation]
        public DateTime? SelectedDate
        {
            get { return _selectedDate; }
            set { Set(() => SelectedDate, ref _selectedDate, value); }

        }
        #endregion

        private ICommand _readMoreHyperlinkCommand;
        private DateTime? _selectedDate;
        /// <summary>
        /// Only SelectedDate is checked. A value later than the current moment fails, so tomorrow
        /// is rejected while today at midnight passes because it is earlier than DateTime.Now. A
        /// null date compares as false and passes here; CanFind rejects it separately. An empty
        /// string means valid.
        /// </summary>
        public override string IsPropertyValid(string propertyName)
        {
            if (propertyName == "SelectedDate")
            {
                if (SelectedDate > DateTime.Now)
                    return "Date cannot be after today";
            }
            return string.Empty;
        }

        /// <summary>
        /// True from the first status check of a search until its callback runs.
        /// </summary>
        public bool CanCancel
        {
            get { return _canCancel; }
            set { Set(() => CanCancel, ref _canCancel, value); }
        }

        public bool IsGeneratingReport
        {
            get { return _isGeneratingReport; }
            set { Set(() => IsGeneratingReport, ref _isGeneratingReport, value); }
        }

        #region Internal Processors and Commands
        /// <summary>
        /// _currentTaskIdentifier holds the server task's id while the loop polls, so the cancel
        /// call can name it; it is cleared when the search finishes or the callback reports a state
        /// other than success.
        /// </summary>
        private Guid? _currentTaskIdentifier;
        private bool _canCancel;
        private bool _isGeneratingReport;
        private AsyncProcessorBase _allDataLoader;
        private DateTime _searchedDate;
        /// <summary>
        /// Created once and reused for every search, so the local searchDate below is one captured
        /// variable shared by all runs: each run overwrites it before the callback copies it to
        /// _searchedDate.
        /// </summary>
        internal AsyncProcessorBase AllDataLoader
        {
            get
            {
                if (_allDataLoader == null)
                {
                    // The date this search runs for; the rows it brings keep it for their report.
                    DateTime searchDate = default(DateTime);
                    _allDataLoader = new DataServiceAsyncProperty<IResult<List<DataCheckResponseDTO>>>(
                        //main function
                        () =>
                        {


                            searchDate = SelectedDate.Value;
                            IResult<DataCheckTaskDTO> res = _gdprService.EmployeeOperations.StartDataCheckSearch(searchDate);

                            CanCancel = true;
                            IResult<DataCheckTaskDTO> result =
                                _gdprService.EmployeeOperations.CheckDataCheckSearch(res.Data);
                            _currentTaskIdentifier = result.Data?.TaskIdentifier;
                            // Polls once a second while the task reports Running. A task that
                            // stops running, or a check that returns no data, ends the loop and
                            // the rows are fetched with FinishDataCheckSearch.
                            while (result.Data != null && result.Data.State == DataCheckTaskState.Running)
                            {
                                Thread.Sleep(1000);
                                // IsLoading turning false means Cancel was called; the server task
                                // is cancelled and the run returns with no row data instead of
                                // finishing.
                                if (!_allDataLoader.IsLoading)
                                {
                                    _gdprService.EmployeeOperations.CancelDataCheckSearch(new DataCheckTaskDTO()
                                                                                          {
                                                                                              TaskIdentifier = _currentTaskIdentifier.Value
                                                                                          });
                                    return new DataServiceResult<IResult<List<DataCheckResponseDTO>>>(res.Validation, null);
                                }
                                result = _gdprService.EmployeeOperations.CheckDataCheckSearch(res.Data);
                            }
                            _currentTaskIdentifier = null;
                            IResult<List<DataCheckResponseDTO>> sResult =
                                _gdprService.EmployeeOperations.FinishDataCheckSearch(res.Data);
                            return new DataServiceResult<IResult<List<DataCheckResponseDTO>>>(res.Validation, sResult);
                        },

                        //call back
                        ca =>
                        {
                            // On success the rows replace AllItems as a whole, and the date is
                            // recorded at the same point so the grid and the report date stay
                            // paired.
                            if (ca.State == AsyncProcessorState.Successful)
                            {
                                
                                    IEnumerable<DataCheckWrapper> items = WrapperFactory.WrapObjects<DataCheckWrapper,
                                                                          DataCheckResponseDTO>(
                                                                          ca.Result.Data.Data);
                                    _searchedDate = searchDate;
                                    AllItems = new ObservableCollection<DataCheckWrapper>(items);
                                
                                
                                    CanCancel = false;
                            }
                            else
                            {
                                // Any state other than success clears the task id so a later
                                // cancel does not target a task that has ended.
                                CanCancel = false;
                                _currentTaskIdentifier = null;
                            }


                        });
                }

                return _allDataLoader;
            }
        }

        /// <summary>
        /// Builds one report row per result. Every row carries the date searched in Date1, whatever
        /// the date picker shows now.
        /// </summary>
        internal Collection<AdditionalReportDataDTO> GetReportData()
        {
            // Maps each wrapper to a report row in grid order: record type, employee affected and
            // details go to Text1, Text2 and Text3.
            List<AdditionalReportDataDTO> TempReportTable = new List<AdditionalReportDataDTO>();
            foreach (var i in AllItems)
            {
                AdditionalReportDataDTO Temp = new AdditionalReportDataDTO()
                {
                    Text1 = i.RecordType,
                    Text2 = i.EmployeeAffected,
                    Text3 = i.Details,
                    Date1 = _searchedDate
                };
                TempReportTable.Add(Temp);
            }

            return new Collection<AdditionalReportDataDTO>(TempReportTable.ToList());
        }

        /// <summary>
        /// Unlike AllDataLoader, this getter builds a new processor on every access, so each print
        /// runs a fresh one.
        /// </summary>
        private AsyncProcessorBase ReportDataLoader
        {
            get
            {
                return new DataServiceAsyncProperty<bool>(
                    () =>
                    {
                        IsGeneratingReport = true;
                        Collection<AdditionalReportDataDTO> what = GetReportData();
                        // Both the employee selection and the additional information are cleared
                        // before the new rows are added, so nothing from an earlier report is
                        // carried into this one.
                        _rep.ReportingOperations.ClearSelectedEmployees(CommandOperation.Execute);
                        _rep.ReportingOperations.ClearAdditionalInfo(CommandOperation.Execute);

                        var ReportDataStrat = new DataCheckReportStrategy();
                        // The strategy converts the rows before AddAdditionalInformation receives
                        // them; the run returns true together with that call's validation.
                        ICollection<AdditionalReportDataDTO> result = ReportDataStrat.GetAdditionalReportData<AdditionalReportDataDTO>(what);
                        IResult res = _rep.ReportingOperations.AddAdditionalInformation(CommandOperation.Execute, result);
                        return new DataServiceResult<bool>(res.Validation,true);
                    },
                    ca =>
                    {
                        if (ca.State == AsyncProcessorState.Successful)
                        {
                            // The preview needs a Windows Forms IWin32Window owner, so the WPF
                            // main window's handle is wrapped in a NativeWindow.
                            // IsGeneratingReport is cleared before the preview opens.
                            System.Windows.Forms.IWin32Window win = new NativeWindow();
                            ((NativeWindow)win).AssignHandle(new WindowInteropHelper(System.Windows.Application.Current.MainWindow).Handle);
                            IsGeneratingReport = false;
                            // The report itself is dated today; the searched date travels inside
                            // each row's Date1.
                            _rep.ReportingOperations.PreviewReport(DataCheckReportStrategy.REPORT_NAME,
                                                                  DateTime.Today, win, String.Empty);
                        }
                        else
                        {
                            IsGeneratingReport = false;
                        }
                    });
            }
        }
        #endregion

        #region Command Implementation

        internal bool CanFind() => SelectedDate != null && IsValid;
        internal void CancelSearch() => AllDataLoader.Cancel();
        internal void OnFind()
        {

            AllDataLoader.Start(true);
        }

        internal bool CanPrint() => AllItems != null && AllItems.Any();

        internal void OnPrint()
        {
            ReportDataLoader.Start(false);
        }

        internal void OnCSV()
        {
            // The dialog opens in the user's Documents folder with a suggested name built from
            // today's date in day.month.four-digit-year form, and offers only *.csv files.
            Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();

            // Uses My Documents as the initial folder.
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveFileDialog.FileName = string.Format("Data Check Report ({0})", DateTime.Now.ToString("dd.MM.yyyy"));
            saveFileDialog.DefaultExt = ".csv"; // Default file extension
            saveFileDialog.Filter = "CSV (Comma delimited)|*.csv";
            bool? result = saveFileDialog.ShowDialog();

            // Nothing is written unless the user confirms the dialog; an existing file is
            // overwritten, not appended to, and the text is encoded as UTF-8.
            if (result == true)
            {
                // Write the CSV Data to the selected file
                using (var sw = new System.IO.StreamWriter(saveFileDialog.FileName, false, System.Text.Encoding.UTF8))
                {
                    // The header order is Employee Affected, Record Type, Details, and the rows
                    // written below must keep the same order. A field holding a comma, quote or
                    // line break is quoted, with its quotes doubled.
                    sw.WriteLine(string.Join(",",
                                     new String[] { "Employee Affected", "Record Type", "Details" }));

                    foreach (DataCheckWrapper csv in AllItems)
                    {
                        // Example of the quoting rule: a Details value of a,"b" is written as
                        // "a,""b""", plain values pass through unchanged, and a null becomes an
                        // empty field.
                        sw.WriteLine(string.Join(",", new String[] {
                            csv.EmployeeAffected,
                            csv.RecordType,
                            csv.Details }.Select(f => f != null && f.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0 ? "\"" + f.Replace("\"", "\"\"") + "\"" : f)));
                    }
                    sw.Close();
                }
            }
        }
        #endregion

        /// <summary>
        /// Runs on each activation, so validation is off again whenever the page is returned to.
        /// </summary>
        protected override void OnViewActivated()
        {
            this.EnableValidation(false);
        }

        #region HelpHandler
        private int _helpId = 10608;
        public int HelpId
        {
            get
            {
                return _helpId;
            }
            set
            {
                Set(() => HelpId, ref _helpId, value, false);
            }
        }
        #endregion
    }
}
