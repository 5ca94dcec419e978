/*
 * Drives a WPF grid screen that fetches timesheet rows for a date range and an optional set of
 * employee references, lets the user choose which employees to import, and passes the chosen rows
 * to a summary screen. A load starts at GetTimesheetsCommand and goes through LoadData into the
 * function built by InitialiseDataLoadFunction. The wrapped rows from that function land in
 * AllItems through the data-loaded action, which also re-enables validation and resets the
 * filters. Row selection feeds the hour and employee totals, IsValid and CanSave. A messenger
 * subscription offers to copy a chosen pay element onto every other unmatched pay entry of the
 * same pay type.
 */
using System.Windows;
using Common.UI.Helpers;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using ImportTimesheets.AppServices.Interfaces;
using ImportTimesheets.AppServices.Interfaces.DTOs;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using System.Text;
using System.Windows.Input;
using Common.UI.Services;
using Druid.MVVM.WPF.Wrappers;
using Ninject.Parameters;
using SDK.API.Interfaces;
using UK.Payroll.Common.Theme;
using ImportTimesheets.UI.Helpers;
using ImportTimesheets.UI.Wrappers;
using static UK.Payroll.Common.Theme.ResourceHelper;


namespace ImportTimesheets.UI;

/// <summary>
/// Top-level rows are employee wrappers, and each one's PayEntries holds its child pay rows wrapped
/// with the same wrapper type, so validity, expansion and pay-element matching are read from the
/// children.
/// </summary>
public class ImportTimesheetsViewModel : GridViewModel<ImportTimesheetsCollection, ImportTimesheetsWrapper, EmployeeTimesheetDTO, ImportTimesheetsFilterTypes>
{
    /// <summary>
    /// Set to true only while OnExpand or OnCollapse changes IsExpanded on the filtered rows.
    /// </summary>
    private bool _suspendValidation;
    /// <summary>
    /// Stays false until Initialise runs, so any LoadData call made before then is dropped rather
    /// than queued.
    /// </summary>
    private bool _canLoadData;
    private readonly IImportTimesheetsAppService _timesheetsService;
    /// <summary>
    /// Created once here; ExtraHeaderInfo rewrites its Heading on every read.
    /// </summary>
    private GridExtraHeaderInfo _headerInfo;
    private readonly IMessenger _messenger;

    private DateTime? _dateFrom;
    private DateTime? _dateTo;
    /// <summary>
    /// Cached toggle state: the AreAllExpanded getter refreshes it only when every filtered row
    /// agrees, so a mixed grid keeps the last value.
    /// </summary>
    private bool _areAllExpanded;
    private readonly Dictionary<int, string> _emailAddresses = new Dictionary<int, string>();
    /// <summary>
    /// Passed as the third format argument of the pay-match prompt text.
    /// </summary>
    private readonly string doubleNewLine = Environment.NewLine + Environment.NewLine;

    public ImportTimesheetsViewModel(INavigationService ns, IImportTimesheetsAppService timesheetsService,
        IDialogService ds, IMessenger messenger) : base(ns, ds, false)
    {
        _timesheetsService = timesheetsService;
        _headerInfo = new GridExtraHeaderInfo();
        _messenger = messenger;
        // Subscribes on Messenger.Default rather than the injected _messenger, so this handler
        // fires only for messages sent through the default instance.
        GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<PropertyChangedMessage<SelectedPayElementChanged>>(this,
            e => { SelectedPayElementChangedHandler(e); });
    }


    /// <summary>
    /// Prompts only when the message carries a pay element and FindSelectedPayMatch finds at least
    /// one other entry it could fill; the Yes/No answer goes to UpdatePayElements together with the
    /// original message.
    /// </summary>
    private void SelectedPayElementChangedHandler(PropertyChangedMessage<SelectedPayElementChanged> e)
    {
        var ds = ServiceContainer.Instance.Resolve<IDialogService>();
        if (e != null && e.NewValue != null && e.NewValue.PayElement != null && FindSelectedPayMatch(e.NewValue.ServerPayType, e.NewValue.PayElement.Name))
        {
            ds.ShowMessage(View, 
                new MessageArgs(MessageTypeEnum.Question, "",
                string.Format(ResourceHelper.GetString("ImportTimesheetsPromptForPayMatch"), 
                    e.NewValue.ServerPayType, e.NewValue.PayElement.Name, doubleNewLine), arg =>
                { UpdatePayElements(arg, e); }, MessageBoxButton.YesNo));
        }
    }

    /// <summary>
    /// On Yes, walks every row in AllItems, not just the filtered ones, and fills each entry that
    /// has the message's pay type, no element chosen yet and an element of the same name. Entries
    /// already matched keep their choice, so three entries of one pay type with one already set get
    /// only the other two filled.
    /// </summary>
    private void UpdatePayElements(MessageArgs args, PropertyChangedMessage<SelectedPayElementChanged> e)
    {
        if (args.Result == MessageResultEnum.Yes)
        {
            foreach (var emp in AllItems)
            {
                if (emp.PayEntries != null)
                {
                    foreach (var pay in emp.PayEntries)
                    {
                        if (pay.PayType == e.NewValue.ServerPayType && pay.SelectedPayElement == null && pay.PayElement != null)
                        {
                            var match = pay.PayElement.FirstOrDefault(x => x.Name == e.NewValue.PayElement.Name);
                            if (match != null)
                            {
                                // The wrapper flag is cleared only around this one assignment and
                                // restored straight after, so every later user change on this
                                // entry is treated normally again.
                                pay.RaiseSelectedPayElementChanged = false;
                                pay.SelectedPayElement = match;
                                pay.RaiseSelectedPayElementChanged = true;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Uses the same three conditions as UpdatePayElements but stops at the first hit. Keep the two
    /// in step, or the prompt can offer a change that then fills nothing. Returns false when no
    /// employee has PayEntries.
    /// </summary>
    private bool FindSelectedPayMatch(string payType, string selectedPayType)
    {
        foreach (var emp in AllItems)
        {
            if (emp.PayEntries != null)
            {
                foreach (var pay in emp.PayEntries)
                {
                    if (pay.PayType == payType && pay.SelectedPayElement == null && pay.PayElement != null)
                    {
                        var match = pay.PayElement.FirstOrDefault(x => x.Name == selectedPayType);
                        if (match != null)
                        {
                            return true;
                        }
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Every change re-evaluates IsGetTimesheetsValid, because the command's enablement reads both
    /// dates.
    /// </summary>
    public DateTime? DateFrom
    {
        get => _dateFrom;
        set
        {
            _dateFrom = value;
            RaisePropertyChanged(nameof(IsGetTimesheetsValid));
        }
    }

    public DateTime? DateTo
    {
        get => _dateTo;
        set
        {
            _dateTo = value;
            RaisePropertyChanged(nameof(IsGetTimesheetsValid));
        }
    }

    /// <summary>
    /// Range of the last load the user started. OnSave reads these rather than DateFrom/DateTo, so
    /// the summary reports the range the shown rows came from even if the pickers were changed
    /// afterwards.
    /// </summary>
    public DateTime? LastDateFrom { get; set; }

    public DateTime? LastDateTo { get; set; } 

    /// <summary>
    /// This value and the two tax period values below are filled by each successful, non-empty load
    /// and passed on to the summary.
    /// </summary>
    public DateTime CurrentProcessDate { get; set; }

    public int CurrentTaxMonth { get; set; }

    public short CurrentTaxWeek { get; set; }

    public string GetTimesheetErrorText => ResourceHelper.GetString("GetTimesheetsErrorString");

 
    /// <summary>
    /// Sums over selected rows only and yields 0 when SelectedItems is null; for example, two
    /// selected rows of 7.5 and 30 hours give 37.5. ItemPropertyChanged re-raises it whenever a
    /// row's IsSelected changes.
    /// </summary>
    public double TotalHours
    {
        get
        {
            double totalHours = 0;
            if (SelectedItems != null)
            {
                totalHours = SelectedItems.Sum(x => x.TotalHours);
            }

            return totalHours;
        }
    }

    public double TimesheetHours
    {
        get
        {
            double timesheetHours = 0;
            if (SelectedItems != null)
            {
                timesheetHours = SelectedItems.Sum(x => x.TimesheetHours);
            }

            return timesheetHours;
        }
    }

    /// <summary>
    /// Count of selected rows, 0 when SelectedItems is null.
    /// </summary>
    public int Employees => SelectedItems?.Count() ?? 0;

    /// <summary>
    /// When _arguments is null, the query's EmployeeReferences is null too, so the load is not
    /// limited to any employees.
    /// </summary>
    private int[] SelectedEmployees => _arguments?.ToArray();


    /// <summary>
    /// Reads the employee records for the references that came back with timesheets, sets
    /// UseOnlineTimesheets on each and writes them back as an Update. A failed or empty read skips
    /// the write without reporting anything.
    /// </summary>
    private void UpdateEmployees(int[] serviceEmployeeReferences)
    {
        var serviceResultForEmployees = _timesheetsService.EmployeeOperations.GetTimesheetEmployees(new TimesheetsEmployeeQuery()
        {
            EmployeeReferences = serviceEmployeeReferences,
            IncludeServiceDetails = false,
        });

        if (serviceResultForEmployees.Validation.Succeeded && serviceResultForEmployees.Data.Employees.Any())
        {
            // Create list of timesheet employees to save.
            foreach (var emp in serviceResultForEmployees.Data.Employees)
            {
                emp.UseOnlineTimesheets = true;
            }
            _timesheetsService.EmployeeOperations.SetTimesheetEmployees(CommandOperation.Update, serviceResultForEmployees.Data.Employees);
        }
    }

    /// <summary>
    /// Builds the loader the base class runs. It returns a result only when the service succeeds
    /// with at least one employee; otherwise it reports to the user and returns null, which the
    /// data-loaded action turns into an empty grid.
    /// </summary>
    protected override Func<DataServiceResult<IEnumerable<ImportTimesheetsWrapper>>> InitialiseDataLoadFunction()
    {
        return () =>
        {
            var ds = ServiceContainer.Instance.Resolve<IDialogService>();
            var serviceResult = _timesheetsService.ImportTimesheetOperations.GetTimesheetsForEmployees(new EmployeeTimesheetQuery()
            {
                Start = DateFrom,
                End = DateTo,
                EmployeeReferences = SelectedEmployees != null ? new List<int>(SelectedEmployees) : null,
            });

            if (serviceResult.Validation.Succeeded)
            {

                if (serviceResult.Data != null && serviceResult.Data.Employees != null && serviceResult.Data.Employees.Count > 0)
                {
                    // References of the returned employees are flagged through UpdateEmployees
                    // before the rows are wrapped and shown.
                    int[] serviceEmployeeReferences = serviceResult.Data.Employees.Select(e => e.Reference).ToArray();
                    UpdateEmployees(serviceEmployeeReferences);
                    var wrappedItems = serviceResult.Data.Employees.WrapObjects<ImportTimesheetsWrapper, EmployeeTimesheetDTO>().OrderBy(e => e.Reference);
                    CurrentProcessDate = serviceResult.Data.CurrentProcessDate;
                    CurrentTaxWeek = serviceResult.Data.CurrentTaxWeek;
                    CurrentTaxMonth = serviceResult.Data.CurrentTaxMonth;
                    foreach (var itemWrapper in wrappedItems)
                    {
                        if (itemWrapper.Children != null)
                        {
                            // Child rows are wrapped and linked to their employee before
                            // Validate(true), so the employee's validity reflects its pay entries.
                            // Invalid employees are then expanded so their unmatched pay types are
                            // visible.
                            itemWrapper.PayEntries = itemWrapper.Children.WrapObjects<ImportTimesheetsWrapper, EmployeeTimesheetDTO>();
                            foreach (var child in itemWrapper.PayEntries)
                            {
                                child.SetParent(itemWrapper);
                            }
                            itemWrapper.Validate(true);
                            if (!itemWrapper.IsValid)
                                itemWrapper.IsExpanded = true;
                        }
                        // Every loaded employee starts selected, whether or not it is valid.
                        itemWrapper.IsSelected = true;
                    }

                    // Only the first validation entry is examined; a warning there shows a dialog,
                    // but the rows still load.
                    if (serviceResult.Validation != null && serviceResult.Validation.FirstOrDefault()?.ResultType == ValidationResultType.Warning)
                        ds.ShowMessage(View, new MessageArgs(MessageTypeEnum.Warning, "Warning", serviceResult.Validation.FirstOrDefault().Description));

                    return new DataServiceResult<IEnumerable<ImportTimesheetsWrapper>>(serviceResult.Validation, wrappedItems);

                }

                // No results
                ds.ShowMessage(View, new MessageArgs(MessageTypeEnum.Information, ResourceHelper.GetString("NoTimesheetsErrorTitle"), ResourceHelper.GetString("NoTimesheetsErrorDetail"), MessageBoxButton.OK));

            }
            else
            {
                // Report error
                var sb = new StringBuilder();

                // On failure, every validation description goes on its own line, and the dialog is
                // skipped when the joined text is blank.
                foreach (var validationResult in serviceResult.Validation)
                    sb.AppendLine(validationResult.Description);

                string errMessage = sb.ToString();

                if (!string.IsNullOrWhiteSpace(errMessage))
                    ds.ShowMessage(View, new MessageArgs(MessageTypeEnum.Error, ResourceHelper.GetString("UnexpectedErrorTitle"), errMessage, MessageBoxButton.OK));

            }

            // Reached both for an empty successful result and for a failure.
            return null;
        };
    }

    /// <summary>
    /// Resets each filter and refreshes its title. Runs after every load and after a summary closes
    /// without saving.
    /// </summary>
    private void RefreshFilters()
    {
        foreach (var filter in Filters)
        {
            filter.ResetFilter();
            filter.UpdateTitle();
        }
    }

 

    /// <summary>
    /// AllItems is replaced only when the load reaches Complete. Validation and filter resets run
    /// for every state, so a non-complete callback keeps the old rows but still resets the filters.
    /// </summary>
    protected override Action<CallbackArgs<DataServiceResult<IEnumerable<ImportTimesheetsWrapper>>>> InitialiseDataLoadedAction()
    {
        return result =>
        {
            if (result.State == AsyncProcessorState.Complete)
            {
                AllItems = result.Result != null ? new ObservableCollection<ImportTimesheetsWrapper>(result.Result.Data) : new ObservableCollection<ImportTimesheetsWrapper>();
            }

            EnableValidation();
            RefreshFilters();
        };
    }

    /// <summary>
    /// Gate so that loads requested before Initialise are ignored.
    /// </summary>
    protected override void LoadData(bool refresh = false)
    {
        if (_canLoadData)
            base.LoadData(refresh);

    }

    public override void Initialise(IView view)
    {
        base.Initialise(view);
        _canLoadData = true;
    }

    private bool SuspendValidation
    {
        get { return _suspendValidation; }
        set { _suspendValidation = value; }
    }

    protected override string StringResourceId => ResourceHelper.GetString("ImportTimesheetsResourceId");

    /// <summary>
    /// Any selected invalid row fails at once without calling the base; unselected invalid rows
    /// never block. With nothing selected, the base decides.
    /// </summary>
    public override bool Validate(bool force = false)
    {

        if (SelectedItems != null && IsInitialised && SelectedItems.Count() > 0)
        {
            if (SelectedItems.Any(emp => !emp.IsValid))
            {
                return false;
            }
        }

        return base.Validate(force);
    }

    /// <summary>
    /// Saving needs at least one selected row in addition to the base's own conditions.
    /// </summary>
    protected override bool CanSave()
    {
        if (SelectedItems == null || SelectedItems.Count() == 0)
            return false;
        return base.CanSave();
    }

    /// <summary>
    /// After initialisation, validity is whether every selected row is valid, so zero selected rows
    /// counts as valid here. CanSave still refuses that case.
    /// </summary>
    public override bool IsValid
    {
        get
        {
            if (IsInitialised && SelectedItems != null)
            {
                return SelectedItems.All(emp => emp.IsValid);
            }

            return base.IsValid;
        }
        // Assignments are discarded, so validity is always derived from the rows.
        set
        {
        }
    }

    public bool AreAllExpanded
    {
        get
        {
            if (AllItems != null && AllItems.Count > 0)
            {
                if (FilteredItems != null && FilteredItems.All(x => x.IsExpanded))
                    _areAllExpanded = true;
                else if (FilteredItems != null && FilteredItems.All(x => x.IsExpanded == false))
                    _areAllExpanded = false;
            }
            return _areAllExpanded;
        }
        // The incoming value is ignored, so each set flips the state: collapse when the cached
        // state is expanded, otherwise expand. This only touches filtered rows.
        set
        {

            if (_areAllExpanded)
            {
                OnCollapse();
            }
            else
            {
                OnExpand();
            }
            _areAllExpanded = !_areAllExpanded;
        }
    }

    protected override void OnViewLoaded(ViewLoadedEventArgs e)
    {
        base.OnViewLoaded(e);
     }

    /// <summary>
    /// A change to IsSelected also re-raises the totals and the employee count, because they are
    /// computed over the selection. A change to IsExpanded re-raises only AreAllExpanded.
    /// </summary>
    protected override void ItemPropertyChanged(ImportTimesheetsWrapper item, string propertyName)
    {
        base.ItemPropertyChanged(item, propertyName);
        if (propertyName == nameof(ImportTimesheetsWrapper.IsValid))
        {
            Validate(true);
            RaisePropertyChanged(nameof(IsValid));
        }
        else if (propertyName == nameof(ImportTimesheetsWrapper.IsSelected))
        {
            Validate(true);
            RaisePropertyChanged(nameof(IsValid));
            RaisePropertyChanged(nameof(TotalHours));
            RaisePropertyChanged(nameof(TimesheetHours));
            RaisePropertyChanged(nameof(Employees));
        }
        else if (propertyName == nameof(ImportTimesheetsWrapper.IsExpanded))
        {
            RaisePropertyChanged(nameof(AreAllExpanded));
        }
    }

    public override object ExtraHeaderInfo
    {
        get
        {
            _headerInfo.Heading = $"{ResourceHelper.GetString("ImportTimesheetsDescription1")}";
            return _headerInfo;
        }
    }

    public override string IsPropertyValid(string propertyName)
    {
        return base.IsPropertyValid(propertyName);
    }


    /// <summary>
    /// Calls Save on each selected wrapper before passing them to the summary, then reads
    /// args.Saved once ShowViewModel returns. EmployeesNotUpdate is the loaded total minus the
    /// selected count, so 10 loaded with 7 selected gives 3.
    /// </summary>
    protected override void OnSave()
    {
        IsBusy = true;
        IsCancellable = false;
        bool needRequestCloseAction = false;
        try
        {
            // LastDateFrom and LastDateTo are set only by a user-started load, so without one this
            // method does nothing apart from toggling the busy flags.
            if (SelectedItems != null && LastDateFrom != null && LastDateTo != null)
            {

                // Launch summary UI
                var args = new ImportTimesheetsSummaryViewModelArgs
                {
                    DateFrom = LastDateFrom.Value,
                    DateTo = LastDateTo.Value,
                    EmployeesUpdated = SelectedItemCount,
                    EmployeesNotUpdate = (AllItems.Count - SelectedItemCount),
                    ProcessDate = CurrentProcessDate,
                    TaxMonth = CurrentTaxMonth,
                    TaxWeek = CurrentTaxWeek,
                };

                args.EmployeesToUpload = new List<ImportTimesheetsWrapper>();
                foreach (var selectedItem in SelectedItems)
                {
                    selectedItem.Save();
                    args.EmployeesToUpload.Add(selectedItem);
                }

                ShowViewModel<ImportTimesheetsSummaryViewModel, ImportTimesheetsSummaryViewModelArgs>(args, true);

                if (args.Saved)
                {
                    // The view is closed only after the user acknowledges the success message.
                    DialogService.ShowMessage((VisualTreeHelpers.GetParentView(View)), new MessageArgs(MessageTypeEnum.Information, "Import Successful",
                        $"You have successfully imported timesheet hours for {args.EmployeesUpdated} employee(s).",
                        e => { RequestCloseAction(r => { }); }));
                  
                }
                else
                {
                    // When the summary was not saved, the rows stay loaded and only the filters
                    // are reset.
                    RefreshFilters();


                }
            }
        }
        catch (Exception)
        {
            throw;
        }

        finally
        {
                // Runs even when an exception propagates, so the screen never stays stuck busy.
                IsBusy = false;
                IsCancellable = true;
            }
        
        if(needRequestCloseAction)
            RequestCloseAction(r => { });
    }

    public override void OnClosed()
    {
        base.OnClosed();
    }

    /// <summary>
    /// HasErrors stands for pay types not yet matched, so those two filters split the rows by
    /// validation errors. Any value not listed shows every row.
    /// </summary>
    protected override Func<IEnumerable<ImportTimesheetsWrapper>, IEnumerable<ImportTimesheetsWrapper>> Filter(ImportTimesheetsFilterTypes filter, object tag = null)
    {
        switch (filter)
        {
            case ImportTimesheetsFilterTypes.All:
                return l => l;
            case ImportTimesheetsFilterTypes.NotImportedThisPeriod:
                return l => l.Where(e => !e.UpdatedInCurrentPayPeriod);
            case ImportTimesheetsFilterTypes.ImportedThisPeriod:
                return l => l.Where(e => e.UpdatedInCurrentPayPeriod);
            case ImportTimesheetsFilterTypes.PayTypesNotYetMatched:
                return l => l.Where(e => e.HasErrors);
            case ImportTimesheetsFilterTypes.PayTypesMatched:
                return l => l.Where(e => !e.HasErrors);
            default:
                return l => l;
        }
    }

    public override bool ShowFilters => true;

    public override string GeneralValidationFailureText
    {
        // Fixed text; the setter discards any value assigned to it.
        get => "One or more of the employees selected have Pay Types which have not yet been matched to a Pay Element.";
        protected set { }
    }

    public override string NoContentMessage => ResourceHelper.GetString("GrantAccessNoContent");

    /// <summary>
    /// Collects the DTO of every loaded row, selected or not.
    /// </summary>
    private IEnumerable<EmployeeTimesheetDTO> SetUsersForSave()
    {
        var dtoDate = new ObservableCollection<EmployeeTimesheetDTO>();
        foreach (var emp in AllItems)
        {
            dtoDate.Add(emp.DTO);


        }
        return dtoDate;
    }

    private IEnumerable<EmployeeTimesheetDTO> SetEnabledUsersForSave()
    {
        var dtoDate = new ObservableCollection<EmployeeTimesheetDTO>();
        foreach (var emp in AllItems)
        {
        }
        return dtoDate;
    }

    #region Commands

    private ICommand _GetTimesheetsCommand;
    /// <summary>
    /// Created on first read; RelayCommand checks CanGetTimesheets to enable it.
    /// </summary>
    public ICommand GetTimesheetsCommand
    {
        get
        {
            if (_GetTimesheetsCommand == null)
                _GetTimesheetsCommand = new RelayCommand(OnGetTimesheets, CanGetTimesheets);
            return _GetTimesheetsCommand;
        }
    }

    public bool IsGetTimesheetsValid
    {
        get
        {
            return CanGetTimesheets();
        }
    }

    /// <summary>
    /// Needs both dates, and From must not be later than To; equal dates are allowed, giving a
    /// one-day range.
    /// </summary>
    protected virtual bool CanGetTimesheets()
    {
        if (!DateFrom.HasValue || !DateTo.HasValue)
            return false;

        if (DateFrom.Value > DateTo.Value)
            return false;

        return true;
    }
    /// <summary>
    /// Declining leaves the rows, the edits and the last loaded range untouched.
    /// </summary>
    protected void confirmGetTimesheets(bool bOk)
    {
        if (bOk)
        {
            LastDateFrom = DateFrom;
            LastDateTo = DateTo;
            LoadData(true);
        }
    }
    /// <summary>
    /// When rows have unsaved changes, the user is asked first, because reloading replaces AllItems
    /// and discards those edits.
    /// </summary>
    protected virtual void OnGetTimesheets()
    {
        if (HasChanged)
        {
            DialogService.ShowMessage((VisualTreeHelpers.GetParentView(View)),
          new QuestionMessageArgs(ResourceHelper.GetString("ModuleName"),
            ResourceHelper.GetString("GetTimesheetsWithChanges"),
            ma => confirmGetTimesheets(ma.Result == MessageResultEnum.Yes),
            MessageBoxButton.YesNo));
        }
        else
        {
            // The range is recorded only when the rows are actually reloaded.
            LastDateFrom = DateFrom;
            LastDateTo = DateTo;
            LoadData(true);
        }
    }

    private ICommand _CollapseCommand;
    public ICommand CollapseCommand
    {
        get
        {
            if (_CollapseCommand == null)
                _CollapseCommand = new RelayCommand(OnCollapse, CanCollapseExpand);
            return _CollapseCommand;
        }
    }

    /// <summary>
    /// Only filtered rows count, so collapse and expand affect only the visible rows; hidden rows
    /// keep their state.
    /// </summary>
    protected virtual bool CanCollapseExpand()
    {
        if (FilteredItems == null || FilteredItems.Count == 0)
            return false;

        return true;
    }
    protected virtual void OnCollapse()
    {
        if (CanCollapseExpand())
        {
            SuspendValidation = true;
            foreach (var item in FilteredItems)
            {
                item.IsExpanded = false;
            }
            SuspendValidation = false;
        }
    }

    private ICommand _expandCommand;
    public ICommand ExpandCommand
    {
        get
        {
            if (_expandCommand == null)
                _expandCommand = new RelayCommand(OnExpand, CanCollapseExpand);
            return _expandCommand;
        }
    }

    protected virtual void OnExpand()
    {
        if (CanCollapseExpand())
        {
            SuspendValidation = true;
            foreach (var item in FilteredItems)
            {
                item.IsExpanded = true;
            }
            SuspendValidation = false;
        }
    }

    private ICommand _displayNotesCommand;
    
    public bool ShowPopup { get; set; }

    public ICommand DisplayNotesCommand
    {
        get
        {
            if (_displayNotesCommand == null)
                _displayNotesCommand = new RelayCommand<ImportTimesheetsWrapper>(OnDisplayNotes, CanDisplayNotes);
            return _displayNotesCommand;
        }
    }

    /// <summary>
    /// Ignores its parameter: enabled whenever at least one filtered row exists.
    /// </summary>
    protected virtual bool CanDisplayNotes(object parameter)
    {
        if (FilteredItems == null || FilteredItems.Count == 0)
            return false;

        return true;
    }
    /// <summary>
    /// The clicked row is passed as the argument of the notes view, and ShowPopup is set after that
    /// view has been shown.
    /// </summary>
    protected virtual void OnDisplayNotes(ImportTimesheetsWrapper parameter)
    {
        if (CanDisplayNotes(null))
        {
            ShowViewModel<ImportNotesSummaryViewModel, ImportTimesheetsWrapper>(
                parameter, true);
            ShowPopup  = true;
        }
    }

    #endregion


}
