/*
 * Drives a window that lists employee pension correspondence, either items still to be sent or
 * items already given, and lets the user filter, select, batch-edit, send, mark as sent, preview,
 * print, email or export them. A background worker loads the data and splits it into pending and
 * historic collections, and AllItems exposes whichever the current view option asks for. The
 * chosen filter, free-text search and date range then narrow that into FilteredCorrespondence, a
 * cache that is rebuilt after it is set to null and its change is raised. Item property changes
 * feed back into selection notifications and validation. Every report action first registers the
 * chosen items with the reporting service, then runs a report for the process date or today.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using AE.UI.Helpers;
using AE.UI.Wrappers;
using AECommon.Helpers;
using Autoenrolment.AppServices.Interfaces;
using Common.UI;
using Common.UI.Helpers;
using Common.UI.Interfaces;
using Common.UI.Reporting;
using Common.UI.UserControls;
using Druid.MVVM.WPF.Common;
using Druid.MVVM.WPF.Helpers;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using Druid.MVVM.WPF.Wrappers;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Threading;
using Reporting.AppServices.Interfaces;
using SDK.API.Interfaces;
using SDK.API.Interfaces.DTOs;
using SDK.API.Interfaces.Enumerations;
using UK.Payroll.Common.Theme;
using lanbeLix;
using BackgroundWorker = System.ComponentModel.BackgroundWorker;
using Common.UI.ViewModel;

namespace AE.UI.ViewModels
{
  public class SendPensionCorrespondenceViewModel : PageHeaderViewModelBase, ISelectedItemsViewModel
  {
    /// <summary>
    /// Each value becomes one entry in Filters, in declaration order, with its Description as the
    /// entry's name; All comes first, so it is the default filter.
    /// </summary>
    private enum EmployeeCorrespondenceFilters
    {
      [Description("All")]All,
      [Description("Letter - 'General Notice'")]LetterGeneralNotice,
      [Description("Letter - 'Auto Enrolment Letter'")]LetterAutoEnrolment,
      [Description("Letter - 'Re-enrolment Letter'")]LetterReenrolment,
      [Description("Letter - 'Eligible Jobholder Postponement'")]LetterEligibleJobHolderPostponement,
      [Description("Letter - 'Auto Enrolment Company Postponement Letter'")]LetterCompanyPostponement,
      [Description("Print")]Print,
      [Description("Email")]Email,
      [Description("Letters reaching deadline")]LettersReachingDeadline
    }

    /// <summary>
    /// The descriptions become the captions of ViewOptions, and the first value, LettersToBeSent,
    /// is the default view.
    /// </summary>
    public enum CorrespondenceViewOptionEnum
    {
      [Description("Letters to be sent")] LettersToBeSent,
      [Description("View historical by date")] HistoricalByDate,
      [Description("View historical by employee")] HistoricalByEmployee
    }

    /// <summary>
    /// Backing value for both ShowingPendingCorrespondence and its inverse
    /// ShowingHistoricCorrespondence; it starts true so the window opens on letters to be sent.
    /// </summary>
    private bool _showingPendingCorrespondence = true;
    /// <summary>
    /// Every loaded item, newest due date first; FilterGroups reads its years from here and
    /// OnClosed unhooks handlers from it.
    /// </summary>
    private ObservableCollection<EmployeeCorrespondenceWrapper> _correspondence;
    private ObservableCollection<EmployeeCorrespondenceWrapper> _pendingCorrespondence;
    private ObservableCollection<EmployeeCorrespondenceWrapper> _historicCorrespondence;
    /// <summary>
    /// Cache for the filtered list; setting it to null and raising FilteredCorrespondence makes the
    /// getter rebuild it.
    /// </summary>
    private ObservableCollection<EmployeeCorrespondenceWrapper> _filteredCorrespondence;
    private ObservableCollection<FilterItem> _filterGroups;
    private IEnumerable<FilterDTO<EmployeeCorrespondenceWrapper>> _filters;
    private FilterDTO<EmployeeCorrespondenceWrapper> _selectedFilter;
    private string _freeSearchFilter;
    private readonly IModuleLicenceInformation _moduleLicenceInformation;
    /// <summary>
    /// Used by the search and date setters so that typing does not rebuild the filtered list on
    /// every keystroke.
    /// </summary>
    private readonly DelayedActionRunner _dar;
    private bool _selectionEventsSuspended;
    private DateTime? _filterStartDate;
    private DateTime? _filterEndDate;
    private readonly IAppServiceReporting _reportingService;
    private const string ASSESSMENT_CONTEXT1_FORMAT = "{0} correspondence item{1}";
    private const string ASSESSMENT_CONTEXT2_FORMAT = "Process Date: {0}";
    private SendPensionCorrespondenceLauncherArgs _launcherArgs;
    private bool _showSettings = true;
    private bool _showAlerts = true;
    private bool _groupVisibility;
    private readonly IViewModelLocator _locator;
    private RelayCommand _showAsSentCommand;
    /// <summary>
    /// Date or employee selectors for the historic views; null while letters to be sent are shown
    /// or after a view change.
    /// </summary>
    private ObjectCollectionMonitor<HistoricFilterItem> _historicFilterItems;

    public SendPensionCorrespondenceViewModel(INavigationService ns, IAppServiceAE aeService, IAppServiceReporting reportingService, IDialogService dialogService, IModuleLicenceInformation moduleLicenceInformation, IReportHelperService reportHelperService, IViewModelLocator locator)
      : base(ns, aeService, dialogService, reportHelperService)
    {
      ShowInTaskbar = true;
      SwapCommand = new RelayCommand(new Action(SwapSelections));
      ClearCommand = new RelayCommand(new Action(ClearSelections));
      CloseCommand = new RelayCommand(new Action(DoClose));
      _moduleLicenceInformation = moduleLicenceInformation;
      // A global settings change re-runs OnInitialised so that values such as GroupHeading are
      // read again.
      MessengerHelper.RegisterForGlobalMessage(MessengerHelper.GlobalMessageEnum.SettingsChanged, this, new Action<MessengerHelper.GlobalMessageEnum>(HandleSettingsChanged));
      _dar = new DelayedActionRunner();
      _reportingService = reportingService;
      _locator = locator;
    }

    public ICommand SwapCommand { get; private set; }
    public ICommand ClearCommand { get; private set; }
    public ICommand CloseCommand { get; private set; }

    public override string Title
    {
      get { return "Send pension correspondence"; }
    }

    public override string PagePrompt
    {
      get
      {
        // The email sentence is left out for one program identifier; the closing sentence about
        // historic tabs is always added.
        string pagePrompt = "From this window you can view letters which are due to be sent to employees for automatic enrolment and the date by which they're due to be sent.\r\n";

        if (ProductIdentifier.Instance.ProgramId != SDK.API.Interfaces.Enumerations.ProgramIdentifier.Sage50)
        {
          pagePrompt += "You can either print the letters or send them direct to your employees via email.\r\n";
        }

        pagePrompt += "\r\nTo view letters that have already been sent, click one of the historic tabs.";

        return pagePrompt;
      }
    }

    public override WebPage HelpId
    {
      get { return WebPage.PensionCentreV20_CommunicateToEmployees; }
    }

    public void SuspendSelectionEvents()
    {
      SelectionEventsSuspended = true;
    }

    public void ResumeSelectionEvents(bool raiseNow = false)
    {
      // Passing true raises a single combined selection notification once the batch of changes has
      // been made.
      SelectionEventsSuspended = false;
      if (raiseNow) OnSelectedItemsChanged();
    }

    public bool SelectionEventsSuspended
    {
      get { return _selectionEventsSuspended; }
      set { Set(() => SelectionEventsSuspended, ref _selectionEventsSuspended, value); }
    }

    public override string Context1
    {
      get
      {
        var count = 0;
        if (AllItems != null)
        {
          // Counts every item in _correspondence, pending and historic alike. One item gives "1
          // correspondence item" and three give "3 correspondence items".
          count = _correspondence.Select(e => new { e.NINumber, e.EmployeeName }).Count();
        }

        string s = count == 1 ? string.Empty : "s";

        // Until loading has finished the header shows a placeholder instead of a count.
        return IsInitialised ? string.Format(ASSESSMENT_CONTEXT1_FORMAT, count, s) : "loading...";
      }
    }

    public override string Context2
    {
      get
      {
        string c2 = string.Empty;

        DateTime? processDate = ProcessDate;
        if (processDate != null)
        {
          // The format shows a two-digit day and the full month name with no year; with no process
          // date the second context line is empty.
          c2 = string.Format(ASSESSMENT_CONTEXT2_FORMAT, processDate.Value.ToString("dd MMMM"));
        }

        return c2;
      }
    }

    public string FreeSearchFilter
    {
      get { return _freeSearchFilter; }
      set
      {
        // The field is set and raised before filtering so the box shows the text at once while the
        // rebuild is deferred.
        _freeSearchFilter = value;
        RaisePropertyChanged(() => FreeSearchFilter);
        if (IsInitialised)
        {
          // Before initialisation there is no list to filter, so only the text is stored and the
          // first build of FilteredCorrespondence picks it up.
          _dar.Start(ApplyFilter, 300);
        }
      }
    }

    public IEnumerable<FilterDTO<EmployeeCorrespondenceWrapper>> Filters
    {
      get
      {
        // Built lazily once data is loaded; ReIntialiseFilters sets it back to null so it is
        // rebuilt against the current AllItems.
        if (_filters == null && IsInitialised)
        {
          // Items is a static on the closed generic FilterDTO type, so it is shared by every
          // filter entry; it is pointed at the current AllItems before the entries are created.
          FilterDTO<EmployeeCorrespondenceWrapper>.Items = AllItems;
          var filters = new List<FilterDTO<EmployeeCorrespondenceWrapper>>();
          foreach (EmployeeCorrespondenceFilters s in Enum.GetValues(typeof(EmployeeCorrespondenceFilters)))
          {
            // Each entry pairs the enum's description with the predicate that Filter returns for
            // that value.
            filters.Add(new FilterDTO<EmployeeCorrespondenceWrapper> { Name = EnumHelper.GetEnumDescription(s), Filter = Filter(s) });
          }
          _filters = filters;
        }
        return _filters;
      }
    }

    /// <summary>
    /// Narrows the list first by date range and then by free text. The date step applies only when
    /// both ends of the range are set, with both bounds inclusive. It tests DateDue in the pending
    /// view and DateGiven in the historic views, and items without that date are dropped.
    /// </summary>
    private IEnumerable<EmployeeCorrespondenceWrapper> SearchEmployees(IEnumerable<EmployeeCorrespondenceWrapper> list, string searchTerm, DateTime? filterStartDate, DateTime? filterEndDate)
    {
      IEnumerable<EmployeeCorrespondenceWrapper> result = list;

      if (filterStartDate != null)
      {
        if (FilterEndDate != null)
        {
          if (!ShowingHistoricCorrespondence)
          {
            result = list.Where(e => e.DateDue != null && e.DateDue >= filterStartDate && e.DateDue <= FilterEndDate)
                         .ToList();
          }
          else
          {
            result = list.Where(e => e.DateGiven != null && e.DateGiven >= filterStartDate && e.DateGiven <= FilterEndDate)
                         .ToList();
          }
          // Reassigned so the text search below runs on the date-filtered list and not on the
          // original.
          list = result;
        }
      }

      if (string.IsNullOrEmpty(searchTerm))
      {
        return result;
      }

      // The text search is a culture-aware, case-insensitive substring match. For example, the
      // term "12" matches an item whose reference is 3124, and a null name or NI number simply
      // fails that test.
      var ci = System.Globalization.CultureInfo.CurrentCulture.CompareInfo;

      //If Grouping has been set then we need to include Group in the search term.
      if (GroupVisibility)
      {
        // The Group column takes part in the search only while grouping is on, and GroupHeading is
        // what sets GroupVisibility.
        result = list.Where(
              e => (e.EmployeeName != null && ci.IndexOf(e.EmployeeName, searchTerm, System.Globalization.CompareOptions.IgnoreCase) >= 0)
              || (e.NINumber != null && ci.IndexOf(e.NINumber, searchTerm, System.Globalization.CompareOptions.IgnoreCase) >= 0)
              || (e.Group != null && ci.IndexOf(e.Group, searchTerm, System.Globalization.CompareOptions.IgnoreCase) >= 0)
              || ci.IndexOf(e.Reference.ToString(), searchTerm, System.Globalization.CompareOptions.IgnoreCase) >= 0).ToList();
      }
      else
      {
        result = list.Where(
              e => (e.EmployeeName != null && ci.IndexOf(e.EmployeeName, searchTerm, System.Globalization.CompareOptions.IgnoreCase) >= 0)
              || (e.NINumber != null && ci.IndexOf(e.NINumber, searchTerm, System.Globalization.CompareOptions.IgnoreCase) >= 0)
              || ci.IndexOf(e.Reference.ToString(), searchTerm, System.Globalization.CompareOptions.IgnoreCase) >= 0).ToList();
      }

      return result;
    }

    public ObservableCollection<EmployeeCorrespondenceWrapper> FilteredCorrespondence
    {
      get
      {
        if (_filteredCorrespondence == null && IsInitialised)
        {
          // The pipeline is the selected filter's own ApplyFilter result, then SearchEmployees
          // with the current text and dates; the resulting count is pushed into the filter's
          // title.
          _filteredCorrespondence = new ObservableCollection<EmployeeCorrespondenceWrapper>(SearchEmployees(SelectedFilter.ApplyFilter(), FreeSearchFilter, FilterStartDate, FilterEndDate));
          SelectedFilter.UpdateTitle(_filteredCorrespondence.Count());
        }

        return _filteredCorrespondence;
      }
    }

    public FilterDTO<EmployeeCorrespondenceWrapper> SelectedFilter
    {
      get
      {
        if (_selectedFilter == null && IsInitialised)
        {
          // Defaults to the first entry, which is All because Filters follows the enum order.
          _selectedFilter = Filters.First();
        }

        return _selectedFilter;
      }
      set
      {
        // Reassigning the current filter, or choosing one before loading finishes, does nothing
        // and does not refilter.
        if (value != SelectedFilter && IsInitialised)
        {
          _selectedFilter = value;
          RaisePropertyChanged(() => SelectedFilter);
          ApplyFilter();
        }
      }
    }

    public IEnumerable<EmployeeCorrespondenceWrapper> SelectedItems
    {
      get
      {
        // The Where is deferred, so every read reflects the current IsSelected flags; callers that
        // enumerate it twice walk the list twice.
        return FilteredCorrespondence == null ? new List<EmployeeCorrespondenceWrapper>() : FilteredCorrespondence.Where(e => e.IsSelected);
      }
    }

    public ObservableCollection<EmployeeCorrespondenceWrapper> AllItems
    {
      get
      {
        // Pending view returns the stored list; the historic views return either the whole
        // historic list or, when any date or employee selector is ticked, a new collection limited
        // to the ticked values.
        if (ShowingPendingCorrespondence)
        {
          return _pendingCorrespondence;
        }

        if (SelectedViewOption.Option == CorrespondenceViewOptionEnum.HistoricalByDate)
        {
          // By-date mode keeps items whose DateGiven equals one of the ticked dates.
          return HistoricFilterItems.Any(h => h.IsSelected)
            ? new ObservableCollection<EmployeeCorrespondenceWrapper>(
              _historicCorrespondence.Where(e => HistoricFilterItems.Where(f => f.IsSelected)
                                                                    .Select(h => h.FilterValue)
                                                                    .Contains(e.DateGiven)))
            : _historicCorrespondence;
        }
        // By-employee mode keeps items whose Reference equals one of the ticked employees'
        // references.
        return HistoricFilterItems.Any(h => h.IsSelected)
            ? new ObservableCollection<EmployeeCorrespondenceWrapper>(
              _historicCorrespondence.Where(e => HistoricFilterItems.Where(f => f.IsSelected)
                                                                    .Select(h => h.FilterValue)
                                                                    .Contains(e.Reference)))
            : _historicCorrespondence;

      }
    }

    public bool HasMultipleSelections
    {
      get
      {
        // Batch editing is offered only in the letters-to-be-sent view and only when at least two
        // items are ticked.
        return SelectedViewOption.Option.Equals(CorrespondenceViewOptionEnum.LettersToBeSent) && SelectedItems.Count() > 1;
      }
    }

    public bool? AreAllSelected
    {
      get
      {
        int totalEmployees = FilteredCorrespondence == null ? 0 : FilteredCorrespondence.Count();
        int totalSelected = SelectedItems.Count();

        // An empty list reports false and not true. With 4 filtered and 4 ticked it reports true,
        // and with 4 filtered and 3 ticked it reports false.
        return totalEmployees == 0 ? false : totalEmployees == totalSelected;
      }
      set
      {
        // True ticks every filtered item, false clears them, and null, the indeterminate state of
        // a three-state check box, changes nothing.
        if (value.GetValueOrDefault())
        {
          SelectAll();
        }
        else if (value == false)
        {
          ClearSelections();
        }
      }
    }

    public ObservableCollection<FilterItem> FilterGroups
    {
      get
      {
        // Built once per load from _correspondence and reset by ReIntialiseFilters; it starts with
        // the all group, then adds one group per year from the latest year down to the earliest.
        if (_filterGroups == null && _correspondence != null)
        {
          _filterGroups = new ObservableCollection<FilterItem>
                            {
                              FilterControl.CreateAllFilterGroup(),
                            };
          if (!ShowingHistoricCorrespondence)
          {
            // The pending view groups by due year and the historic view by year given. If the
            // years run from Y-2 to Y, the groups are All, Y, Y-1 and Y-2, including a middle year
            // with no items.
            var dueEmps = _correspondence.Where(fc => (fc.DateDue != null) && fc.DateDue != null).ToList();
            if (dueEmps.Count > 0)
            {
              int maxA = dueEmps.Max(fc => fc.DateDue.Value.Year);
              int minA = dueEmps.Min(fc => fc.DateDue.Value.Year);
              for (int yearA = maxA; yearA >= minA; yearA--)
              {
                _filterGroups.Add(FilterControl.CreateFilterGroup(yearA));
              }
            }
          }
          else
          {
            var givenEmps = _correspondence.Where(fc => (fc.DateGiven != null) && fc.DateGiven != null).ToList();
            if (givenEmps.Count > 0)
            {
              int max = givenEmps.Max(fc => fc.DateGiven.Value.Year);
              int min = givenEmps.Min(fc => fc.DateGiven.Value.Year);
              for (int year = max; year >= min; year--)
              {
                _filterGroups.Add(FilterControl.CreateFilterGroup(year));
              }
            }
          }
        }

        return _filterGroups;
      }
    }

    private void HandleSettingsChanged(MessengerHelper.GlobalMessageEnum message)
    {
      OnInitialised(new InitialisedEventArgs { Result = true });
    }

    public bool ShowingPendingCorrespondence
    {
      get { return _showingPendingCorrespondence; }
      private set
      {
        // Set returns true only when the value really changed, so the inverse property is raised
        // only then.
        if (Set(() => ShowingPendingCorrespondence, ref _showingPendingCorrespondence, value))
        {
          RaisePropertyChanged(() => ShowingHistoricCorrespondence);
        }
      }
    }

    public bool ShowingHistoricCorrespondence
    {
      get { return !_showingPendingCorrespondence; }
    }

    public int PendingCount
    {
      get { return (_pendingCorrespondence != null ? _pendingCorrespondence.Count : 0); }
    }


    public DateTime? FilterStartDate
    {
      get { return _filterStartDate; }
      set
      {
        Set(() => FilterStartDate, ref _filterStartDate, value);
        if (IsInitialised)
        {
          // As with the search text, only the stored date is kept until loading has finished.
          _dar.Start(ApplyFilter, 300);
        }
      }
    }

    public DateTime? FilterEndDate
    {
      get { return _filterEndDate; }
      set
      {
        Set(() => FilterEndDate, ref _filterEndDate, value);
        if (IsInitialised)
        {
          // The date range takes effect only once an end date is set; a start date alone has no
          // effect on the list.
          _dar.Start(ApplyFilter, 300);
        }
      }
    }

    public override void Initialise(IView view)
    {
      // Loading starts before the base initialisation so the background worker is already running
      // when the view is set up.
      DoLoad();
      base.Initialise(view);
    }

    public override void Initialise<A>(IView view, A args)
    {
      // Launch arguments arrive as an object array whose first element may carry the settings and
      // alerts flags; any other shape leaves both flags at their defaults of true.
      if (args is object[])
      {
        object[] launchedParams = (object[])(object)args;
        if (launchedParams.Length > 0)
        {
          if (launchedParams[0] is SendPensionCorrespondenceLauncherArgs)
          {
            _launcherArgs = (SendPensionCorrespondenceLauncherArgs)launchedParams[0];
            ShowSettings = _launcherArgs.ShowSettings;
            ShowAlerts = _launcherArgs.ShowAlerts;
          }
        }
      }

      base.Initialise(view, args);
    }

    public bool ShowSettings
    {
      get { return _showSettings; }
      set { Set(() => ShowSettings, ref _showSettings, value); }
    }

    public bool ShowAlerts
    {
      get { return _showAlerts; }
      set { Set(() => ShowAlerts, ref _showAlerts, value); }
    }

    private void DoLoad()
    {
      // The handlers are attached for this one run and detached again in FinishLoad, so a later
      // DoLoad after a save adds only one pair.
      _backgroundWorker.DoWork += StartLoad;
      _backgroundWorker.RunWorkerCompleted += FinishLoad;
      StartBackgroundWorker(null);
    }

    private void StartLoad(object sender, DoWorkEventArgs e)
    {
      // Without the module licence nothing is fetched, the collections keep their previous
      // contents (null on the first load), and FinishLoad still completes initialisation.
      if (_moduleLicenceInformation.HasModule)
      {
        LoadData();
      }
    }

    private EmployeeCorrespondenceWrapper EmployeeWrapperCreator(EmployeeCorrespondenceDTO arg)
    {
      return new EmployeeCorrespondenceWrapper(arg);
    }

    private void LoadData()
    {
      try
      {
        // Each DTO from the correspondence service is wrapped so that selection, validation and
        // undo can be tracked per item.
        List<EmployeeCorrespondenceWrapper> correspondence = WrapperFactory.WrapObjects<EmployeeCorrespondenceWrapper, EmployeeCorrespondenceDTO>(_aeService.CorrespondenceOperations.GetCorrespondenceEmployees().Data, EmployeeWrapperCreator).ToList();

        // Handlers are attached before the lists are built, so every item in all three collections
        // reports selection and validity changes.
        HookItems(correspondence);

        _correspondence = new ObservableCollection<EmployeeCorrespondenceWrapper>(correspondence.OrderByDescending(c => c.DateDue));
        // An item with no DateGiven is pending and an item with one is historic. Pending items
        // sort earliest due first and historic items latest due first, with ties ordered by
        // Reference.
        _pendingCorrespondence = new ObservableCollection<EmployeeCorrespondenceWrapper>(correspondence.Where(c => !c.DateGiven.HasValue).OrderBy(e => e.DateDue).ThenBy(e => e.Reference));
        _historicCorrespondence = new ObservableCollection<EmployeeCorrespondenceWrapper>(correspondence.Where(c => c.DateGiven.HasValue).OrderByDescending(e => e.DateDue).ThenBy(e => e.Reference));
        // Dropping the cache makes the next read rebuild the filtered list from the new data.
        _filteredCorrespondence = null;
      }
      catch (Exception)
      {
        throw;
      }
    }

    private void HookItems(IEnumerable<EmployeeCorrespondenceWrapper> items)
    {
      if (items != null)
      {
        foreach (var item in items)
        {
          ObservableObject observableObject = item;
          // Removing the handler before adding it keeps a wrapper from being subscribed twice when
          // it is hooked again.
          observableObject.PropertyChanged -= item_PropertyChanged;
          observableObject.PropertyChanged += item_PropertyChanged;
        }
      }
    }

    private void UnHookItems(IEnumerable<EmployeeCorrespondenceWrapper> items)
    {
      if (items != null)
      {
        foreach (var item in items)
        {
          ObservableObject observableObject = item;
          observableObject.PropertyChanged -= item_PropertyChanged;
        }
      }
    }

    private void item_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // A tick change refreshes the selection-dependent properties, and that path also
      // revalidates.
      if (e.PropertyName == "IsSelected")
      {
        OnSelectedItemsChanged();
      }

      // A change to an item's own validity reruns the window-level validation, which decides the
      // failure text and IsValid.
      if (e.PropertyName == "IsValid")
      {
        Validate();
      }
    }

    private void FinishLoad(object sender, RunWorkerCompletedEventArgs args)
    {
      // The worker is stopped and its handlers removed first, so a later DoLoad starts from a
      // clean worker.
      if (_backgroundWorker != null)
      {
        StopBackgroundWorker();
        _backgroundWorker.DoWork -= StartLoad;
        _backgroundWorker.RunWorkerCompleted -= FinishLoad;
      }

      if (args.Error == null)
      {
        OnInitialised(new InitialisedEventArgs { Result = true });
        // The static filter source, the notifications and the cached filters are refreshed on the
        // UI thread, after initialisation has been queued there.
        DispatcherHelper.CheckBeginInvokeOnUI(() =>
          {
            FilterDTO<EmployeeCorrespondenceWrapper>.Items = AllItems;
            RefreshNotifications();
            ReIntialiseFilters();
          });
      }
      else
      {
        // A failed load still ends initialisation, with a false result, so IsInitialised stays
        // false and the lazy lists stay empty.
        OnInitialised(new InitialisedEventArgs { Result = false });
      }

      EnableValidation();
    }

    protected override void OnInitialised(InitialisedEventArgs e)
    {
      DispatcherHelper.CheckBeginInvokeOnUI(() =>
        {
          // IsInitialised must be set before the properties are raised, because the getters of
          // Filters and FilteredCorrespondence build nothing while it is false.
          IsInitialised = e.Result;
          RaisePropertyChanged(() => Filters);
          RaisePropertyChanged(() => FilteredCorrespondence);
          RaisePropertyChanged(() => Context1);
          RaisePropertyChanged(() => PendingCount);
          // Raising GroupHeading makes the binding read it, and that read is what updates
          // GroupVisibility.
          RaisePropertyChanged(() => GroupHeading);

          base.OnInitialised(e);

          if (_launcherArgs != null)
          {
            // When the window was opened through launcher arguments and nothing is left to send,
            // the launcher's task is marked complete.
            if (PendingCount == 0)
            {
              _launcherArgs.IsComplete = true;
            }
          }
        }
      );
    }

    public override void CheckViewCanBeShown(Action<bool> resultAction)
    {
      bool result = InfringementChecker.Instance.Check();

      resultAction(result);
    }

    /// <summary>
    /// Maps each filter choice to a function over a list of items. LettersReachingDeadline keeps
    /// items whose due date is later than the current moment, and an item with no due date fails
    /// that comparison.
    /// </summary>
    private Func<IEnumerable<EmployeeCorrespondenceWrapper>, IEnumerable<EmployeeCorrespondenceWrapper>> Filter(EmployeeCorrespondenceFilters status)
    {
      switch (status)
      {
        case EmployeeCorrespondenceFilters.All:
          return l => l;
        case EmployeeCorrespondenceFilters.LetterGeneralNotice:
          return l => l.Where(ec => ec.InformationType == AEInformationGiven.GeneralNotice);
        case EmployeeCorrespondenceFilters.LetterAutoEnrolment:
          return l => l.Where(ec => ec.InformationType == AEInformationGiven.AutomaticEnrolmentJobHolderLetter);
        case EmployeeCorrespondenceFilters.LetterReenrolment:
          return l => l.Where(ec => ec.InformationType == AEInformationGiven.ReEnrolment);
        case EmployeeCorrespondenceFilters.LetterEligibleJobHolderPostponement:
          return l => l.Where(ec => ec.InformationType == AEInformationGiven.EligibleJobHolderPostponement);
        case EmployeeCorrespondenceFilters.LetterCompanyPostponement:
          return l => l.Where(ec => ec.InformationType == AEInformationGiven.AutomaticEnrolmentCompanyPostponementLetter);
        case EmployeeCorrespondenceFilters.Print:
          return l => l.Where(ec => ec.Format == CorrespondenceFormat.Print);
        case EmployeeCorrespondenceFilters.Email:
          return l => l.Where(ec => ec.Format == CorrespondenceFormat.Email);
        case EmployeeCorrespondenceFilters.LettersReachingDeadline:
          return l => l.Where(ec => ec.DateDue > DateTime.Now);
        default:
          return null;
      }
    }

    internal void ClearSelections()
    {
      // In the letters-to-be-sent view the items themselves are unticked; in the historic views
      // the date or employee selectors are cleared instead.
      if (SelectedViewOption.Option == CorrespondenceViewOptionEnum.LettersToBeSent)
      {
        ProcessSelection(() => FilteredCorrespondence.ToList().ForEach(e => e.IsSelected = false));
        return;
      }

      ProcessSelection(() => HistoricFilterItems.ToList().ForEach(h => h.IsSelected = false));
    }

    internal void SwapSelections()
    {
      if (SelectedViewOption.Option == CorrespondenceViewOptionEnum.LettersToBeSent)
      {
        // Each item is flipped, so with three items of which one is ticked, the other two end up
        // ticked and that one unticked.
        ProcessSelection(() => FilteredCorrespondence.ToList().ForEach(e => e.IsSelected = (e.IsSelected == false)));
        return;
      }

      ProcessSelection(() => HistoricFilterItems.ToList().ForEach(h => h.IsSelected = (h.IsSelected == false)));
    }

    internal void SelectAll()
    {
      // Unlike clear and swap, select-all always acts on the filtered correspondence items,
      // whatever the view.
      ProcessSelection(() => FilteredCorrespondence.ToList().ForEach(e => e.IsSelected = true));
    }

    /// <summary>
    /// Runs a bulk selection change with IsBusy and SelectionEventsSuspended set. The finally block
    /// always resets both and raises one combined notification, even if the action throws.
    /// </summary>
    private void ProcessSelection(Action action)
    {
      try
      {
        IsBusy = true;
        SuspendSelectionEvents();
        action();
      }
      finally
      {
        ResumeSelectionEvents(true);
        IsBusy = false;
      }
    }

    private void OnSelectedItemsChanged()
    {
      // Raises every property that depends on which items are ticked, then revalidates, because
      // the need to select something depends on the selection.
      RaisePropertyChanged(() => SelectedItems);
      RaisePropertyChanged(() => AreAllSelected);
      RaisePropertyChanged(() => HasMultipleSelections);

      Validate();
    }

    public void ApplyFilter()
    {
      // Drops the cache and raises the change so the binding re-reads FilteredCorrespondence,
      // which rebuilds it; the selection properties follow because SelectedItems is drawn from
      // that list.
      _filteredCorrespondence = null;
      RaisePropertyChanged(() => FilteredCorrespondence);
      OnSelectedItemsChanged();
    }

    public void ClearFilter()
    {
      // The backing fields are written directly, which skips the setters' delayed filter runs and
      // change notifications; a single ApplyFilter follows.
      _filterStartDate = null;
      _filterEndDate = null;
      _freeSearchFilter = String.Empty;
      _selectedFilter = Filters.First();
      ApplyFilter();
    }

    private void ReIntialiseFilters()
    {
      // Does nothing until Filters has been built once, so early calls during a view change before
      // loading finishes have no effect.
      if (_filters != null)
      {
        // Clearing these caches makes Filters re-point the shared FilterDTO source at the current
        // AllItems, which changes with the view option and the historic selectors.
        _filters = null;
        _selectedFilter = null;
        _filteredCorrespondence = null;
        _filterGroups = null;
        RaisePropertyChanged(() => Filters);
        RaisePropertyChanged(() => FilteredCorrespondence);
        RaisePropertyChanged(() => FilterGroups);
        RaisePropertyChanged(() => ViewOptions);
        OnSelectedItemsChanged();
      }
    }

    public string GroupHeading
    {
      get
      {
        // The group-by setting is fetched from the service on every read.
        string grp = EnumHelper.GetEnumDescription(_aeService.SettingsOperations.GetGroupEmployeesBy().Data);
        if (grp == "None")
        {
          // Reading the heading also sets GroupVisibility, which decides whether search looks at
          // the Group column.
          GroupVisibility = false;
          return grp;
        }
        GroupVisibility = true;
        return grp;
      }
    }

    public bool GroupVisibility
    {
      get { return _groupVisibility; }
      set
      {
        Set(() => GroupVisibility, ref _groupVisibility, value);
      }
    }

    public EnumInfo<AECorrespondenceSentBy> BatchSelectedSentByOption
    {
      // The getter always returns null so the batch control stays blank; a choice made there is
      // applied once and not remembered.
      get { return null; }
      set
      {
        if (HasMultipleSelections)
        {
          if (value != null)
          {
            // Validation is off while each ticked item is changed, so the per-item IsValid changes
            // do not each trigger a full revalidation.
            DisableValidation();
            SelectedItems.ToList().ForEach(i => { i.SelectedSentByOption = value; });
            RaisePropertyChanged(() => BatchSelectedSentByOption);
            EnableValidation();
          }
        }
      }
    }

    public DateTime? BatchDateGiven
    {
      get { return null; }
      set
      {
        if (HasMultipleSelections)
        {
          if (value != null)
          {
            DisableValidation();
            // Sets the given date on every ticked item in one step, under the same conditions as
            // the batch sent-by option.
            SelectedItems.ToList().ForEach(i => { i.DateGiven = value; });
            RaisePropertyChanged(() => BatchDateGiven);
            EnableValidation();
          }
        }
      }
    }

    public void DoPreview(List<EmployeeCorrespondenceWrapper> correspondence, IWin32Window parentWindow)
    {
      try
      {
        // All the passed items are registered with the reporting service, but only the first item
        // picks the report file and the tab caption; an information type with no matching case
        // leaves the report name empty.
        if (correspondence.Any())
        {
          PrepareForReport(correspondence);

          var x = correspondence[0];
          string rpt = string.Empty;

          string tabCaption = x.EmployeeName + " - " + EnumHelper.GetEnumDescription(x.InformationType);

          switch (x.InformationType)
          {
            case AEInformationGiven.GeneralNotice:
              rpt = @"GeneralNotice.report";
              break;
            case AEInformationGiven.AutomaticEnrolmentCompanyPostponementLetter:
              rpt = @"CompanyPostponement.report";
              break;
            case AEInformationGiven.EligibleJobHolderPostponement:
              rpt = @"EligiblePostponement.report";
              break;
            case AEInformationGiven.AutomaticEnrolmentJobHolderLetter:
              rpt = @"Jobholder.report";
              break;
            case AEInformationGiven.ReEnrolment:
              rpt = @"ReenrolmentNotice.report";
              break;
          }

          // The process date is used when there is one and today's date otherwise; the same rule
          // applies to printing, emailing and exporting.
          _reportingService.ReportingOperations.PreviewReport(rpt, !ProcessDate.HasValue ? DateTime.Today : ProcessDate.Value, parentWindow, tabCaption);
        }
      }
      catch (Exception)
      {
      }       
    }

    protected override void DoPrint()
    {
      try
      {
        // With nothing ticked, the whole filtered list is printed.
        IEnumerable<EmployeeCorrespondenceWrapper> correspondence = !SelectedItems.Any() ? FilteredCorrespondence : SelectedItems;
        PrepareForReport(correspondence);
        _reportingService.ReportingOperations.PrintReport("Send Communications.report", !ProcessDate.HasValue ? DateTime.Today : ProcessDate.Value);
      }
      catch (Exception)
      {
        _dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.Error, ResourceHelper.GetString("ModuleName"), "There was a problem printing the report.", MessageBoxButton.OK));
      }
    }

    protected override void DoEmail()
    {
      try
      {
        IEnumerable<EmployeeCorrespondenceWrapper> correspondence = !SelectedItems.Any() ? FilteredCorrespondence : SelectedItems;
        PrepareForReport(correspondence);
        _reportingService.ReportingOperations.EmailReport("Send Communications.report", !ProcessDate.HasValue ? DateTime.Today : ProcessDate.Value);
      }
      catch (Exception)
      {
        _dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.Error, ResourceHelper.GetString("ModuleName"), "There was a problem emailing the report.", MessageBoxButton.OK));
      }
    }

    protected override void DoExport()
    {
      try
      {
        IEnumerable<EmployeeCorrespondenceWrapper> correspondence = !SelectedItems.Any() ? FilteredCorrespondence : SelectedItems;
        // The header line passed here sets the CSV column names for the export.
        DoExport(correspondence, "Send Communications.report", "Send Pension Correspondence", "Reference, Employee Name, NI Number, Group, Item, Format, Due by, Sent on, Sent by\r\n");
      }
      catch (Exception)
      {
        _dialogService.ShowMessage(View, new MessageArgs(MessageTypeEnum.Error, ResourceHelper.GetString("ModuleName"), "There was a problem exporting the report.", MessageBoxButton.OK));
      }
    }

    protected void DoExport(IEnumerable<EmployeeCorrespondenceWrapper> correspondence, string reportName, string outputFileRoot, string headers)
    {
      PrepareForReport(correspondence);
      string filename = _reportingService.ReportingOperations.GetDefaultOutputFileName(outputFileRoot).Data;
      string path = _reportingService.ReportingOperations.GetDefaultOutputFilePath().Data;

      // An empty file name means the save dialog was cancelled, and then nothing is exported
      // although the report data has already been prepared.
      filename = _dialogService.ShowFileSaveAsDialog("Save As", path, filename, "CSV (Comma delimited) (*.csv)|*.csv", "");

      if (!String.IsNullOrEmpty(filename))
      {
        // With no header text the export overload without headers is used.
        if (String.IsNullOrEmpty(headers))
        {
          _reportingService.ReportingOperations.ExportReport(reportName, filename, !ProcessDate.HasValue ? DateTime.Today : ProcessDate.Value);
        }
        else
        {
          _reportingService.ReportingOperations.ExportReport(reportName, filename, headers, !ProcessDate.HasValue ? DateTime.Today : ProcessDate.Value);
        }
      }
    }

    private void PrepareForReport(IEnumerable<EmployeeCorrespondenceWrapper> correspondence)
    {
      // The previous employee selection and additional data are cleared first, so a report
      // contains only the items passed in.
      _reportingService.ReportingOperations.ClearSelectedEmployees(CommandOperation.Execute);
      _reportingService.ReportingOperations.ClearAdditionalInfo(CommandOperation.Execute);
      var refs = new ObservableCollection<int>(correspondence.Select(e => e.Reference));
      _reportingService.ReportingOperations.SelectEmployees(CommandOperation.Execute, refs.ToArray());

      // One extra-data record per item, keyed by employee reference, carries the correspondence
      // details that the report needs beyond the employee record.
      var paramData = new Collection<AdditionalReportDataDTO>();
      foreach (var e in correspondence)
      {
        var data = new AdditionalReportDataDTO();
        data.EmployeeReference = e.Reference;
        PrepareAdditionalData(e, ref data);
        paramData.Add(data);
      }

      _reportingService.ReportingOperations.AddAdditionalInformation(CommandOperation.Execute, paramData);
    }

    protected void PrepareAdditionalData(EmployeeCorrespondenceWrapper correspondenceItem, ref AdditionalReportDataDTO additionalData)
    {
      // The report's numbered slots carry group, item description, format, due date, date given,
      // scheme start date and sender, in that order.
      additionalData.Text1 = correspondenceItem.Group;
      additionalData.Text2 = EnumHelper.GetEnumDescription(correspondenceItem.InformationType);
      additionalData.Text3 = correspondenceItem.Format.ToString();
      additionalData.Date1 = correspondenceItem.DateDue;
      additionalData.Date2 = correspondenceItem.DateGiven;
      additionalData.Date3 = correspondenceItem.SchemeStartDate;
      additionalData.Text4 = correspondenceItem.SentBy;
    }

    public override bool Validate(bool force = false)
    {
      var result = true;

      // With validation switched off the method still sets IsValid to true.
      if (IsValidationEnabled)
      {
        if (SelectedItems.Any())
        {
          // Each ticked item validates itself first, and the window is valid only if every one of
          // them passes.
          SelectedItems.ToList().ForEach(i => i.Validate());
          if (SelectedItems.All(i => i.IsValid))
          {
            GeneralValidationFailureText = string.Empty;
          }
          else
          {
            GeneralValidationFailureText = "There are validation errors. You cannot Save until they have been cleared.";
            result = false;
          }
        }
        else
        {
          // In the pending view with letters waiting, an empty selection is invalid so the user is
          // prompted to pick something. In the historic views, or with nothing pending, it is
          // valid.
          if (ShowingPendingCorrespondence && _pendingCorrespondence.Any())
          {
            GeneralValidationFailureText = "Select one or more correspondence items to send.";
            result = false;
          }
          else
          {
            GeneralValidationFailureText = String.Empty;
          }
        }
      }

      IsValid = result;
      return result;
    }

    protected override bool CanSave()
    {
      // In the pending view, saving needs the base conditions and at least one pending item. In a
      // historic view it needs at least one ticked date or employee selector. This also serves as
      // the ShowAsSent command's can-execute check.
      if (_showingPendingCorrespondence && (base.CanSave() && _pendingCorrespondence != null && _pendingCorrespondence.Any()))
      {
        return true;
      }
      if ((ShowingHistoricCorrespondence) && (HistoricFilterItems.Any(f => f.IsSelected)) && AllItems != null)
      {
        return true;
      }
      return false;
    }

    protected override void OnSave()
    {
      // Clearing IsCancellable for the whole save makes OnClosing refuse to close until the
      // finally block sets it back.
      IsCancellable = false;

      try
      {
        EmployeeCorrespondenceDTO[] dtos = SaveDtos();
        ShowViewModel<SendPensionCorrespondenceDialogViewModel, EmployeeCorrespondenceDTO[]>(dtos);

        // After the dialog view model has been shown, it is resolved from the locator, and the
        // data is reloaded only if it reports that it saved.
        var vm = _locator.Resolve<SendPensionCorrespondenceDialogViewModel>();
        if ((vm != null) && (vm.IsSaved))
        {
          DoLoad();
        }
      }
      finally
      {
        IsCancellable = true;
      }
    }

    private EmployeeCorrespondenceDTO[] SaveDtos()
    {
      // The pending view sends only the ticked items, while the historic views send every item in
      // the filtered list.
      var items = ShowingPendingCorrespondence ? SelectedItems : FilteredCorrespondence;
      // Each wrapper is saved before its DTO is read, so the DTOs carry the edits made in the
      // grid.
      items.ToList().ForEach(i => { i.Save(); });
      EmployeeCorrespondenceDTO[] dtos = items.Select(s => s.DTO).ToArray<EmployeeCorrespondenceDTO>();
      return dtos;
    }

    public ICommand ShowAsSentCommand
    {
      get
      {
        // Created on first use and then reused; it follows the same reload-on-save path as OnSave,
        // against the mark-as-sent dialog.
        return _showAsSentCommand ??
          (_showAsSentCommand =
          new RelayCommand(() =>
          {
            EmployeeCorrespondenceDTO[] dtos = SaveDtos();
            ShowViewModel<ShowAsSentViewModel, EmployeeCorrespondenceDTO[]>(dtos);
            var vm = _locator.Resolve<ShowAsSentViewModel>();
            if ((vm != null) && (vm.IsSaved))
            {
              DoLoad();
            }
          }, CanSave));
      }

    }

    public override void OnClosing(Action<bool> closingAction)
    {
      bool canClose = true;

      if (IsCancellable)
      {
        IEnumerable<EmployeeCorrespondenceWrapper> changedEmployees;
        if (AllItems != null)
        {
          // The Where is deferred, so the changed items are found again when the answer callback
          // runs.
          changedEmployees = AllItems.Where(e => e.HasChanged);
          if (changedEmployees.Any())
          {
            Action<MessageArgs> action = (ma =>
            {
              // On Yes the unsaved edits are undone and the base close goes ahead; on any other
              // answer nothing more happens here and closingAction is not called.
              canClose = ma.Result == MessageResultEnum.Yes;
              if (canClose)
              {
                foreach (var item in changedEmployees)
                {
                  item.IsEditable = false;
                  item.UndoAll();
                }
                base.OnClosing(closingAction);
              }
            });
            var message = string.Format("There are {0} letters waiting to be sent, are you sure you want to close without sending them.", _pendingCorrespondence.Count);
            _dialogService.ShowMessage(View, new QuestionMessageArgs(ResourceHelper.GetString("ModuleName"),
              message, action));
            // Returning here leaves the close decision to the question callback.
            return;
          }
        }
      }
      else
      {
        // Closing is refused while a save is in progress.
        canClose = false;
      }
      closingAction(canClose);
    }

    public override void OnClosed()
    {
      // Detaches the item handlers from the loaded items so they no longer call back into this
      // view model.
      UnHookItems(_correspondence);
      base.OnClosed();
    }

    private void DoClose()
    {
      OnRequestClose(result =>
      {
      }
        );
    }

    #region Implementation of ISelectedItemsViewModel

    IEnumerable ISelectedItemsViewModel.AllItems
    {
      get { return AllItems; }
    }

    IEnumerable ISelectedItemsViewModel.SelectedItems
    {
      get { return SelectedItems; }
    }

    #endregion

    public IEnumerable<CorrespondenceViewOption> ViewOptions
    {
      get
      {
        // The option list is built once; only the pending count on the letters-to-be-sent entry is
        // refreshed on each read.
        if (_viewOptions == null)
        {
          _viewOptions = EnumHelper.GetEnumInfo<CorrespondenceViewOptionEnum>().Select(e => new CorrespondenceViewOption { Caption = e.Description, Option = e.Value }).ToList();
        }
        _viewOptions.First(e => e.Option == CorrespondenceViewOptionEnum.LettersToBeSent).Count = PendingCount;
        return _viewOptions;
      }
    }

    private List<CorrespondenceViewOption> _viewOptions;

    public CorrespondenceViewOption SelectedViewOption
    {
      get
      {
        // The default goes through the setter so the view flag and filters are set up as if the
        // user had chosen it.
        if (_selectedViewOption == null)
        {
          SelectedViewOption = ViewOptions.First();
        }
        return _selectedViewOption;
      }
      set
      {
        if (Set(() => SelectedViewOption, ref _selectedViewOption, value))
        {
          // Only a real change gets this far, because Set returns false for the same option.
          ShowingPendingCorrespondence = value.Option == CorrespondenceViewOptionEnum.LettersToBeSent;
          if (!value.Option.Equals(CorrespondenceViewOptionEnum.LettersToBeSent))
          {
            // Moving to a historic view clears and unsubscribes the old selector list, so the
            // getter rebuilds it for the new date or employee mode.
            if (_historicFilterItems != null)
            {
              _historicFilterItems.Clear();
              _historicFilterItems.PropertyChangedEvent -= HistoricFilterItemsOnPropertyChangedEvent;
              _historicFilterItems = null;
            }
            RaisePropertyChanged(() => HistoricFilterItems);
          }
          ReIntialiseFilters();
        }
      }
    }

    private void HistoricFilterItemsOnPropertyChangedEvent(object sender, ItemPropertyChangedEventArgs itemPropertyChangedEventArgs)
    {
      // Ticking a date or employee changes AllItems, so the filters and the lists derived from
      // them are rebuilt.
      if (itemPropertyChangedEventArgs.PropertyName == "IsSelected")
      {
        ReIntialiseFilters();
      }
    }

    CorrespondenceViewOption _selectedViewOption;

    public ObjectCollectionMonitor<HistoricFilterItem> HistoricFilterItems
    {
      get
      {
        // Built lazily and only in the historic views; in the letters-to-be-sent view this returns
        // null unless a list remains from an earlier historic view.
        if (_historicFilterItems == null)
        {
          if (ShowingHistoricCorrespondence)
          {
            if (SelectedViewOption.Option == CorrespondenceViewOptionEnum.HistoricalByDate)
            {
              // One selector per distinct date given, newest first, with the date in short date
              // format as its caption.
              _historicFilterItems = new ObjectCollectionMonitor<HistoricFilterItem>(_historicCorrespondence
                .Select(e => e.DateGiven)
                .Distinct()
                .OrderByDescending(d => d.Value).Select(d => new HistoricFilterItem
                {
                  Caption = String.Format("{0:d}", d),
                  SubText = String.Empty,
                  FilterValue = d
                }).ToList());
            }
            else if (SelectedViewOption.Option == CorrespondenceViewOptionEnum.HistoricalByEmployee)
            {
              // One selector per distinct reference, name and NI number, ordered by name. The
              // subtext is the reference followed by " - " and the NI number, or just the
              // reference when there is no NI number.
              _historicFilterItems = new ObjectCollectionMonitor<HistoricFilterItem>(_historicCorrespondence.Select(e => new { e.Reference, e.EmployeeName, e.NINumber })
                      .Distinct().OrderBy(d => d.EmployeeName).Select(e => new HistoricFilterItem { Caption = e.EmployeeName, FilterValue = e.Reference, SubText = String.Format("{0}{1}{2}", e.Reference, String.IsNullOrEmpty(e.NINumber) ? string.Empty : " - ", e.NINumber) }).ToList());
            }

            // The change handler is attached only when the list has entries.
            if (_historicFilterItems != null && _historicFilterItems.Any())
            {
              _historicFilterItems.PropertyChangedEvent += HistoricFilterItemsOnPropertyChangedEvent;
            }
          }
        }

        return _historicFilterItems;
      }
    }
  }
}
