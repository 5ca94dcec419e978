/*
 * Drives an ad hoc data search screen: the user types one or more search terms, a remote search
 * task is started and polled until it stops running, and the results come back grouped by search
 * term. The user ticks individual results in the selected group, then prints them as a report or
 * saves them as a CSV file. CurrentSelectedView moves through initial, searching and results
 * states as a search starts, finishes or fails. Long result values go through TruncateResult
 * before reaching either output, so both show the same excerpt. Property-changed handlers keep one
 * blank search row available and keep AreAllSelected current.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using Common.UI.Helpers;
using Common.UI.Reporting;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.ViewModel;
using Druid.MVVM.WPF.Wrappers;
using GalaSoft.MvvmLight.Command;
using GDPR.AppServices.Interfaces;
using GDPR.AppServices.Interfaces.DTOs;
using GDPR.UI.Interfaces;
using GDPR.UI.Reporting;
using GDPR.UI.Wrappers;
using Microsoft.Win32;
using Reporting.AppServices.Interfaces;
using SDK.API.Interfaces;
using UK.Payroll.Common.Theme;
using AdditionalReportDataDTO = Reporting.AppServices.Interfaces.AdditionalReportDataDTO;

namespace GDPR.UI.ViewModels
{
    public class AdHocAccessRequestViewModel : ViewModelBase, IHeaderProvider
    {
        #region Private

        /// <summary>
        /// The setter moves the childItem_PropertyChanged subscription from the old monitor to the
        /// new one, so replacing the collection (as OnClear does) leaves no handler on the
        /// discarded monitor.
        /// </summary>
        private ObjectCollectionMonitor<SearchQuery> _searchQueries;

        /// <summary>
        /// Each key is a two-element array: the search term and its result count as text. For
        /// example, "Smith" with 3 matches gives {"Smith", "3"}. A new array is made per term, so
        /// keys compare by reference.
        /// </summary>
        private Dictionary<string[], IList<AdHocResponseResultWrapper>> _searchResults;

        /// <summary>
        /// Only this group's items are subscribed to childItem_PropertyChanged, so ticking an item
        /// refreshes AreAllSelected for the group on screen.
        /// </summary>
        private KeyValuePair<string[], IList<AdHocResponseResultWrapper>> _selectedResult;

        private SelectedView _currentSelectedView;

        //Commands
        private ICommand _searchCommand;
        private ICommand _cancelSearchCommand;
        private ICommand _searchAgainCommand;
        private ICommand _adhocPrintCommand;
        private ICommand _adHocCSVCommand;
        private ICommand _clearSearchCommand;
        private ICommand _readMoreHyperlinkCommand;

        private bool _canCancel;
        private bool _isGeneratingReport;
        private readonly IGDPRAppService _gdprService;
        /// <summary>
        /// Holds the remote task's identifier only while a search is being polled. It is cleared
        /// when polling ends or the load fails.
        /// </summary>
        private Guid? _currentTaskIdentifier;

        private readonly IReportHelperService _reportService;
        private readonly IAppServiceReporting _reportingService;

        private AsyncProcessorBase _allDataLoader;
        private AsyncProcessorBase _reportDataLoader;

        #endregion

        /// <summary>
        /// Gets or sets the input search queries for the adhoc request.
        /// </summary>
        public ObjectCollectionMonitor<SearchQuery> SearchQueries
        {
            get => _searchQueries;
            set
            {
                if (_searchQueries != null)
                    _searchQueries.PropertyChangedEvent -= childItem_PropertyChanged;

                Set(() => SearchQueries, ref _searchQueries, value);

                if (_searchQueries !=null)
                    _searchQueries.PropertyChangedEvent += childItem_PropertyChanged;
            }
        }

        /// <summary>
        /// Gets or sets the returned search results split into their employee search parts.
        /// </summary>
        public Dictionary<string[], IList<AdHocResponseResultWrapper>> SearchResults
        {
            get => _searchResults;
            set => Set(() => SearchResults, ref _searchResults, value);
        }

        /// <summary>
        /// Gets or sets the currently selected search result within the SearchResults collection.
        /// </summary>
        /// <remarks>
        /// Only one search result set can be selected at a time.
        /// </remarks>
        public KeyValuePair<string[], IList<AdHocResponseResultWrapper>> SelectedResult
        {
            get => _selectedResult;
            set
            {
                // Unsubscribing the outgoing group first stops items that are no longer shown from
                // raising AreAllSelected changes.
                if (_selectedResult.Value != null)
                {
                    foreach (AdHocResponseResultWrapper item in _selectedResult.Value)
                        item.PropertyChanged -= childItem_PropertyChanged;
                }

                Set(() => SelectedResult, ref _selectedResult, value);
                // The tick-all state depends on which group is selected, so it is refreshed on
                // every selection change.
                RaisePropertyChanged(() => AreAllSelected);

                if (_selectedResult.Value != null)
                {
                    foreach (AdHocResponseResultWrapper item in _selectedResult.Value)
                        item.PropertyChanged += childItem_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Gets or sets the currently selected UI view.
        /// </summary>
        public SelectedView CurrentSelectedView
        {
            get => _currentSelectedView;
            set => Set(() => CurrentSelectedView, ref _currentSelectedView, value);
        }

        /// <summary>
        /// Gets the search command.
        /// </summary>
        public ICommand SearchCommand => _searchCommand ?? (_searchCommand = new RelayCommand(OnSearch, CanSearch));

        /// <summary>
        /// Gets the cancel search command.
        /// </summary>
        public ICommand CancelSearchCommand => _cancelSearchCommand ?? (_cancelSearchCommand = new RelayCommand(CancelSearch));

        /// <summary>
        /// Gets the search again command.
        /// </summary>
        public ICommand SearchAgainCommand => _searchAgainCommand ?? (_searchAgainCommand = new RelayCommand(OnSearchAgain));

        /// <summary>
        /// Gets the print ad hoc report command.
        /// </summary>
        public ICommand AdHocPrintCommand => _adhocPrintCommand ?? (_adhocPrintCommand = new RelayCommand(OnPrint, CanPrint));

        /// <summary>
        /// Gets the export ad hoc results as CSV command.
        /// </summary>
        public ICommand AdHocCSVCommand => _adHocCSVCommand ?? (_adHocCSVCommand = new RelayCommand(OnCSV, CanPrint));

        /// <summary>
        /// Gets the clear search command.
        /// </summary>
        public ICommand ClearSearchCommand => _clearSearchCommand ?? (_clearSearchCommand = new RelayCommand(OnClear, CanClear));

        /// <summary>
        /// Gets the help documentation link for ad hoc retrieval.
        /// </summary>
        public ICommand ReadMoreHyperlinkCommand => _readMoreHyperlinkCommand ??
                                                  (_readMoreHyperlinkCommand = new RelayCommand(() =>
                                                  {
                                                      string redirectId = ResourceHelper.GetString("AdHocRequest.Help.RedirectId");
                                                      // If the resource lookup returns null, the link does
                                                      // nothing.
                                                      if (redirectId != null) AEWebRedirectHelper.NavigateTo(redirectId);
                                                  }));

        /// <summary>
        /// Gets the title for the view.
        /// </summary>
        public string Header => ResourceHelper.GetString("AdHocRequest.Title");

        /// <summary>
        /// Gets the please wait text for the view.
        /// </summary>
        public string PleaseWaitText => ResourceHelper.GetString("AdHocRequest.Searching");

        /// <summary>
        /// Gets or sets whether the current task is allowed to be cancelled.
        /// </summary>
        public bool CanCancel
        {
            get => _canCancel;
            set => Set(() => CanCancel, ref _canCancel, value);
        }

        /// <summary>
        /// Gets or sets whether the print ad hoc report is being generated.
        /// </summary>
        public bool IsGeneratingReport
        {
            get => _isGeneratingReport;
            set => Set(() => IsGeneratingReport, ref _isGeneratingReport, value);
        }

        /// <summary>
        /// Default help page identifier; the view can change it through HelpId.
        /// </summary>
        private int _helpId = 10607;
        /// <summary>
        /// Gets or sets the help ID for this page.
        /// </summary>
        public int HelpId
        {
            get => _helpId;
            set => Set(() => HelpId, ref _helpId, value);
        }

        public AdHocAccessRequestViewModel(INavigationService ns, IGDPRAppService gdpr, IReportHelperService rhs, IAppServiceReporting rep) : base(ns)
        {
            // Seeds the single blank row the user types into. Assigning through the property hooks
            // the monitor's change event.
            SearchQueries = new ObjectCollectionMonitor<SearchQuery>{new SearchQuery{SearchText = string.Empty}};
            _gdprService = gdpr;
            _reportService = rhs;
            _reportingService = rep;
        }

        private void childItem_PropertyChanged(object item, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "SearchText")
            {
                // Keeps exactly one blank row. When the user types into the only blank row, none
                // remain, so a new one is appended. When the user blanks out another row, two
                // exist and the first one is removed.
                IEnumerable<SearchQuery> empty = SearchQueries.Where(st => string.IsNullOrWhiteSpace(st.SearchText));

                if (empty.Count() > 1)
                    SearchQueries.Remove(empty.FirstOrDefault());
                else if (!empty.Any())
                    SearchQueries.Add(new SearchQuery { SearchText = string.Empty });
            }

            if (e.PropertyName == "IsSelected")
            {
                RaisePropertyChanged(() => AreAllSelected);
            }
        }

        private AsyncProcessorBase AllDataLoader
        {
            get
            {
                // Built once and reused for every search. The first delegate does the remote work
                // and returns the finished result. The second handles the outcome: it fills the
                // results view on success and returns to the initial view otherwise.
                return _allDataLoader ??
                       (_allDataLoader = new DataServiceAsyncProperty<IResult<AdHocResponseDTO>>(()  =>
                       {
                           // Only non-blank rows are sent, so the trailing empty row never becomes
                           // a search term.
                           IResult<AdHocRequestTaskDTO> result = _gdprService.EmployeeOperations.StartAdHocRequestSearch(new AdHocRequestDTO
                           {
                               SearchStrings = SearchQueries.Where(e => !string.IsNullOrWhiteSpace(e.SearchText)).Select(e => e.SearchText).ToList()
                           });
                           
                           // Cancelling becomes available as soon as the task has started, before
                           // the first status check.
                           CanCancel = true;

                           IResult<AdHocRequestTaskDTO> checkResult = _gdprService.EmployeeOperations.CheckAdHocRequestSearch(result.Data);

                           // The identifier is taken from the status check, and only while a task
                           // exists, so the cancel call below always has a value.
                           _currentTaskIdentifier = checkResult.Data?.TaskIdentifier;

                           // Polls the task once a second for as long as it reports Running. A
                           // null status ends the loop at once.
                           while (checkResult.Data != null && checkResult.Data.State == AdHocRequestTaskState.Running)
                           {
                               Thread.Sleep(1000);

                               // A loader that is no longer loading means a cancel was requested.
                               // The remote task is then cancelled, and the load returns without a
                               // finish result.
                               if (!_allDataLoader.IsLoading)
                               {
                                   _gdprService.EmployeeOperations.CancelAdHocRequestSearch(new AdHocRequestTaskDTO { TaskIdentifier = _currentTaskIdentifier.Value });

                                   return new DataServiceResult<IResult<AdHocResponseDTO>>(result.Validation, null);
                               }

                               checkResult = _gdprService.EmployeeOperations.CheckAdHocRequestSearch(result.Data);
                           }

                           CanCancel = false;
                           _currentTaskIdentifier = null;

                           // Finish is called only after polling stops, and it is passed the same
                           // task data that was returned at start.
                           IResult<AdHocResponseDTO> finishResult = _gdprService.EmployeeOperations.FinishAdHocRequestSearch(result.Data);
                           
                           return new DataServiceResult<IResult<AdHocResponseDTO>>(result.Validation, finishResult);

                       }, ca =>
                       {
                           if (ca.State == AsyncProcessorState.Successful)
                           {
                               var dict = new Dictionary<string[], IList<AdHocResponseResultWrapper>>();

                               // Each entry of the finished result is one search term with its
                               // matches. The matches are wrapped so their IsSelected can be bound
                               // and watched.
                               foreach (var item in ca.Result.Data.Data.Results)
                               {
                                   IEnumerable<AdHocResponseResultWrapper> results = WrapperFactory.WrapObjects<AdHocResponseResultWrapper,AdHocResponseResultDTO>(item.Value);

                                   dict.Add(new [] {item.Key, $"{results.Count()}"}, (IList<AdHocResponseResultWrapper>)results);
                               }

                               SearchResults = dict;

                               // The first group is selected so results are visible immediately.
                               // Its items are hooked through the SelectedResult setter.
                               SelectedResult = SearchResults.FirstOrDefault();

                               CurrentSelectedView = SelectedView.AdHocResults;
                            }
                           else
                           {
                               // Any outcome other than success resets the cancel state and
                               // returns to the search entry view, so a new search can start.
                               CanCancel = false;
                               _currentTaskIdentifier = null;
                               CurrentSelectedView = SelectedView.AdHocInitial;
                           }
                       }));
            }
        }

        /// <summary>
        /// The view switches to searching before the loader starts, so the waiting screen shows
        /// while the task runs.
        /// </summary>
        internal void OnSearch()
        {
            CurrentSelectedView = SelectedView.AdHocSearching;
            AllDataLoader.Start(true);
        }

        internal bool CanSearch()
        {
            // Enabled once any row, not just the first, holds non-whitespace text.
            return SearchQueries.Any(st => !string.IsNullOrWhiteSpace(st.SearchText));
        }

        internal void OnSearchAgain()
        {
            CurrentSelectedView = SelectedView.AdHocInitial;
        }

        internal void CancelSearch()
        {
            // Does not call the remote service itself. The polling loop notices the loader has
            // stopped and cancels the remote task.
            AllDataLoader.Cancel();
        }

        internal bool CanClear()
        {
            // Checks only the first row, so clearing is offered once that row has text.
            return !String.IsNullOrWhiteSpace(SearchQueries[0].SearchText);
        }

        internal void OnClear()
        {
            // Replacing the monitor drops every row, including results-independent typed terms,
            // and restores a single blank row.
            SearchQueries = new ObjectCollectionMonitor<SearchQuery>{new SearchQuery{SearchText = string.Empty}};
        }

        /// <summary>
        /// A new loader is built on every access, so each print runs with fresh state.
        /// IsGeneratingReport is reset whenever the loader finishes, whatever its outcome.
        /// </summary>
        private AsyncProcessorBase ReportDataLoader
        {
            get
            {
                return new DataServiceAsyncProperty<bool>(() =>
                    {
                        // Set inside the load so the busy state covers gathering data and sending
                        // it to the reporting service.
                        IsGeneratingReport = true;

                        Collection<AdditionalReportDataDTO> reportData = GetReportData();

                        // The reporting service's selected employees and additional information
                        // are cleared before this run's rows are added.
                        _reportingService.ReportingOperations.ClearSelectedEmployees(CommandOperation.Execute);
                        _reportingService.ReportingOperations.ClearAdditionalInfo(CommandOperation.Execute);

                        AdHocRequestReportStrategy adHocStrategy = new AdHocRequestReportStrategy();
                        // The selected rows are converted by the report strategy into the shape
                        // AddAdditionalInformation accepts.
                        var additionalData = adHocStrategy.GetAdditionalReportData<AdditionalReportDataDTO>(reportData);

                        var result = _reportingService.ReportingOperations.AddAdditionalInformation(CommandOperation.Execute, additionalData);

                        // Only the validation from AddAdditionalInformation is carried; the
                        // boolean payload is always true.
                        return new DataServiceResult<bool>(result.Validation, true);
                    }, ca =>
                {
                    if (ca.State == AsyncProcessorState.Successful)
                    {
                        // The main WPF window's handle is wrapped in a WinForms NativeWindow so it
                        // can be passed to PreviewReport.
                        var window = new System.Windows.Forms.NativeWindow();

                        window.AssignHandle(new WindowInteropHelper(Application.Current.MainWindow).Handle);

                        // The busy flag is cleared before the preview opens, not after it closes.
                        IsGeneratingReport = false;
                        _reportingService.ReportingOperations.PreviewReport(AdHocRequestReportStrategy.REPORT_NAME, DateTime.Today, window, "");
                    }
                    else
                    {
                        IsGeneratingReport = false;
                    }
                });
            }
        }

        internal void OnPrint()
        {
            ReportDataLoader.Start(false);
        }

        internal void OnCSV()
        {
            // The dialog opens in the user's documents folder. The default name is dated day,
            // month and four-digit year, separated by dots.
            SaveFileDialog dialog = new SaveFileDialog();

            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            dialog.FileName = $"Ad Hoc Retrieval ({DateTime.Now.ToString("dd.MM.yyyy")})";
            dialog.DefaultExt = ".csv";
            dialog.Filter = "CSV (Comma delimited)|*.csv";

            bool? result = dialog.ShowDialog();

            // Nothing is written unless the user confirms the dialog.
            if (result == true)
            {
                // The file is written as UTF-8 and overwrites any file already there. Values are
                // wrapped in quotes, and embedded quotes in the search term and value are doubled.
                using (StreamWriter file = new StreamWriter(dialog.FileName, false, Encoding.UTF8))
                {
                    // The header row names the four columns. Each data row repeats its group's
                    // search term, followed by area, field and value.
                    file.WriteLine(string.Join(",", "Search Item", "Area", "Field", "Value"));

                    // Rows come from every group, not just the one on screen, but only ticked
                    // items are written.
                    foreach (KeyValuePair<string[],IList<AdHocResponseResultWrapper>> items in SearchResults)
                        foreach (AdHocResponseResultWrapper item in items.Value.Where(e => e.IsSelected))
                        {
                            string result2 = item.ActualResult;

                            // Values over 255 characters are cut down to an excerpt around the
                            // search term, the same way GetReportData does.
                            if (item.ActualResult.Length > 255)
                            {
                                result2 = TruncateResult(items.Key[0], item);
                            }

                            file.WriteLine($"\"{items.Key[0].Replace("\"", "\"\"")}\",\"{item.Area}\",\"{item.Column}\",\"{result2.Replace("\"", "\"\"")}\"");
                        }

                    file.Close();
                }
            }
        }

        internal bool CanPrint()
        {
            // True when at least one item in any group is ticked. Both print and CSV export use
            // this rule.
            return SearchResults.Values.Any(l => l.Any(e => e.IsSelected));
        }

        /// <summary>
        /// Builds an excerpt from whitespace-separated words around the first word matching the
        /// search term, compared in lower case. Take a 40-word value where word 20 matches: the
        /// index 20 is above 5, so the excerpt starts with "... " at word 15. Because 25 is less
        /// than 40, it ends before word 25, giving ten words each followed by a space, then "...".
        /// </summary>
        private string TruncateResult(string key, AdHocResponseResultWrapper item)
        {
            const int prevCount = 5;

            StringBuilder formattedResultString = new StringBuilder();

            List<string> resultWords = item.ActualResult.Split(' ').ToList();
            List<string> resultWordsLower = new List<string>();
            resultWords.ForEach(e => resultWordsLower.Add(e.ToLower()));

            List<string> keySplit = key.Split(' ').ToList();

            int resultKeyIndex = 0;

            // For a two-word term, the first word is tried, and its match is kept only if the next
            // word contains the second term word. Otherwise the second term word is searched
            // alone. Words beyond the second are ignored.
            if (keySplit.Count > 1)
            {
                resultKeyIndex = resultWordsLower.FindIndex(e => e.Contains(keySplit[0].ToLower()));

                if (resultKeyIndex + 1 >= resultWordsLower.Count || !resultWordsLower[resultKeyIndex + 1].Contains(keySplit[1].ToLower()))
                {
                    resultKeyIndex = resultWordsLower.FindIndex(e => e.Contains(keySplit[1].ToLower()));
                }
            }
            else
            {
                // If no word matches, FindIndex gives -1. Then start stays 0 and end becomes 4
                // when the value has more than four words.
                resultKeyIndex = resultWordsLower.FindIndex(e => e.Contains(keySplit[0].ToLower()));
            }

            int start = 0;
            int end = resultWords.Count;

            // A leading ellipsis appears only when more than five words precede the match.
            if (resultKeyIndex > prevCount)
            {
                formattedResultString.Append("... ");
                start = resultKeyIndex - prevCount;
            }

            if (resultKeyIndex + prevCount <resultWords.Count)
            {
                end = resultKeyIndex + prevCount;
            }

            for (int i = start; i < end; i++)
            {
                formattedResultString.Append(resultWords[i] + " ");
            }

            // A trailing ellipsis appears only when words were left off the end.
            if (resultWords.Count > end)
            {
                formattedResultString.Append("...");
            }

            return formattedResultString.ToString();
        }

        /// <summary>
        /// Produces the same rows as the CSV export: Text1 to Text4 carry the search term, area,
        /// field and excerpted value, in that order.
        /// </summary>
        internal Collection<AdditionalReportDataDTO> GetReportData()
        {
            List<AdditionalReportDataDTO> reportData = new List<AdditionalReportDataDTO>();

            foreach (KeyValuePair<string[], IList<AdHocResponseResultWrapper>> items in SearchResults)
                foreach (AdHocResponseResultWrapper item in items.Value.Where(e => e.IsSelected))
                {
                    string result2 = item.ActualResult;

                    if (item.ActualResult.Length > 255)
                    {
                        result2 = TruncateResult(items.Key[0], item);
                    }

                    AdditionalReportDataDTO adHocData = new AdditionalReportDataDTO
                    {
                        Text1 = items.Key[0],
                        Text2 = item.Area,
                        Text3 = item.Column,
                        Text4 = result2
                    };

                    reportData.Add(adHocData);
                }

            return new Collection<AdditionalReportDataDTO>(reportData.ToList());
        }

        internal bool CheckAreAllSelected()
        {
            // With no group selected, or an empty group, both counts are zero and the result is
            // false.
            int count = SelectedResult.Value == null ? 0 : SelectedResult.Value.Count();
            int countSelectedItems = SelectedResult.Value == null ? 0 : SelectedResult.Value.Count(e => e.IsSelected);

            return count != 0 && (count == countSelectedItems);
        }

        /// <summary>
        /// Gets or sets whether all employees in the Ad Hoc Retrieval results are
        /// selected or not.
        /// </summary>
        public bool? AreAllSelected
        {
            // The getter never returns null. The nullable type lets a three-state tick box bind to
            // it, and setting null changes nothing.
            get => CheckAreAllSelected();
            set
            {
                if (value == true)
                {
                    SelectAll();
                }
                else if (value == false)
                {
                    ClearSelections();
                }
            }
        }

        public virtual void SelectAll()
        {
            // Acts only on the group on screen; other groups keep their ticks. Each change raises
            // IsSelected, which refreshes AreAllSelected through childItem_PropertyChanged.
            IList<AdHocResponseResultWrapper> wrappedItems = SelectedResult.Value;
            if (wrappedItems == null)
            {
                return;
            }

            wrappedItems.ToList()
                     .ForEach(e => e.IsSelected = true);
        }

        public virtual void ClearSelections()
        {
            // Same scope as SelectAll, and it clears only the group on screen. With no group
            // selected, both methods return without change.
            IList<AdHocResponseResultWrapper> wrappedItems = SelectedResult.Value;
            if (wrappedItems == null)
            {
                return;
            }
            wrappedItems.ToList()
                     .ForEach(e => e.IsSelected = false);
        }
    }
}
