/*
 * Backs a view that lists cached absence records for review and lets the user select rows to
 * import into payroll or reject, fetch a fresh set from the service, or print and export the grid.
 * On navigation the cache is read on a worker thread through the import absence controller. Each
 * record is wrapped as an ImportAbsenceWrapper row and exposed through Qcv, a queryable view that
 * sorts, filters and supplies the selection most commands act on. A listener on each row's
 * IsSelected keeps the counts and enabling flags current. Import and reject make their controller
 * calls off the UI thread, remove the handled rows from Absences, publish ImportCompletedEvent and
 * show a results dialog.
 */
using AsyncAwaitBestPractices.MVVM;
using KellermanSoftware.CompareNetObjects;
using Microsoft.Extensions.Logging;
using Prism.Commands;
using Prism.Events;
using Prism.Regions;
using Prism.Services.Dialogs;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Presentation;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.Common.Parameters;
using QuaviTia.Payroll.UI.Common.ViewModels;
using Enums = QuaviTia.Payroll.UI.Common.Enums;
using QuaviTia.Payroll.UI.Employees.HR.Events;
using QuaviTia.Payroll.UI.Employees.HR.Interfaces;
using QuaviTia.Payroll.UI.Employees.HR.Model;
using QuaviTia.Payroll.UI.Employees.HR.Views;
using QuaviTia.Payroll.UI.Employees.HR.Wrappers;
using QuaviTia.Payroll.UI.SolviVan.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Security;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using Telerik.Windows.Diagrams.Core;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Sage.DesignSystem.Theme.Telerik.Telerik.Customised;

namespace QuaviTia.Payroll.UI.Employees.HR.ViewModels
{
    /// <summary>
    /// KeepAlive = false makes Prism drop this view model when the region navigates away, so each
    /// visit gets a new instance and a fresh load in OnNavigatedTo.
    /// </summary>
    [RegionMemberLifetime(KeepAlive = false)]
    public class ImportAbsenceViewModel : CommonViewModel, INavigationAware
    {
        private readonly IPayrollApi _api;
        private readonly object _apiLock = new object();
        private readonly SageDialogService _dialogService;
        private readonly IConfirmationDialog _confirmationDialog;
        private readonly IEventAggregator _eventAggregator;
        /// <summary>
        /// Becomes true only after a service fetch in OnGetData returns without throwing; Close
        /// passes it to the landing view as HasAbsencesOverriddenTheCache.
        /// </summary>
        private bool _hasAbsencesOverriddenTheCache;
        /// <summary>
        /// Watches IsSelected on every row of Absences; it is reassigned each time
        /// CreateQueryableAbsenceCollection builds a new view.
        /// </summary>
        private OcPropertyChangedListener<ImportAbsenceWrapper> _listener;

        /// <summary>
        /// Leaves the services, commands and CellStyle unset, so only plain property state is
        /// usable on an instance built this way.
        /// </summary>
        public ImportAbsenceViewModel()
        {

        }

        /// <summary>
        /// Stores the injected services and wires each command to its handler. Reject, fetch and
        /// import use AsyncCommand so their handlers can await, while close, print and link
        /// navigation are synchronous DelegateCommands.
        /// </summary>
        public ImportAbsenceViewModel(IPayrollApi api,
            SageDialogService dialogService,
            IConfirmationDialog confirmationDialog,
            IEventAggregator eventAggregator)
        {
            IsBusy = false;
            _api = api;
            _hasAbsencesOverriddenTheCache = false;
            _dialogService = dialogService;
            _confirmationDialog = confirmationDialog;
            _eventAggregator = eventAggregator;
            CloseCommand = new Telerik.Windows.Controls.DelegateCommand(OnClose);
            RejectDataCommand = new AsyncCommand<object>(OnRejectData);
            GetDataCommand = new AsyncCommand<object>(OnGetData);
            ImportCommand = new AsyncCommand<object>(OnImport);
            PrintCommand = new Telerik.Windows.Controls.DelegateCommand(OnPrint);

            // The PDF cell style is built once, on the first exported cell, and reused for every
            // later cell and print.
            CellStyle = new Lazy<CellSelectionStyle>(() =>
           {
               CellSelectionStyle cellStyle = new CellSelectionStyle();
               cellStyle.CellBorders = CellBorders.CreateInside(CellBorder.Default);

               // A thin black border with alpha 125 out of 255, so the lines print at about half
               // opacity; all four outer sides get it below.
               CellBorder border = new CellBorder(CellBorderStyle.Thin, ThemableColor.FromArgb(125, 0, 0, 0));
               cellStyle.CellBorders.Bottom = border;
               cellStyle.CellBorders.Top = border;
               cellStyle.CellBorders.Left = border;
               cellStyle.CellBorders.Right = border;
               return cellStyle;
           });
            NavigateToLink = new Telerik.Windows.Controls.DelegateCommand(OnUrlNavigate);
        }

        private bool _isBusy;

        /// <summary>
        /// Drives the busy overlay together with BusyText; each long operation sets it true before
        /// starting and false in a finally block.
        /// </summary>
        public bool IsBusy
        {
            get => _isBusy;

            set => SetProperty(ref _isBusy, value);
        }

        public string BannerText => ResourceHelper.GetString("Import.Absences.BannerText");

        /// <summary>
        /// Joins two resource strings into the address that OnUrlNavigate opens.
        /// </summary>
        public string ReadMoreHyperlink => $"{ResourceHelper.GetString("Sage.Redirect.Prefix")}{ResourceHelper.GetString("Import.Absence.Help.Redirect")}";

        public string ReadMoreText => ResourceHelper.GetString("Import.Absence.ReadmoreText");

        /// <summary>
        /// Only selected rows visible in the current view count. Example: 3 selected rows, one of
        /// which cannot import, give SelectedInvalidRecordCount 1 and IsValid false, so
        /// CanImportData is false even though SelectedAbsenceCount is 3.
        /// </summary>
        public bool IsValid => SelectedInvalidRecordCount == 0;
        /// <summary>
        /// These flags are computed and only refresh in the UI when UpdateSelectionCount raises
        /// their change notifications.
        /// </summary>
        public bool CanImportData => IsValid && SelectedAbsenceCount > 0;
        public bool CanRejectData => SelectedAbsenceCount > 0;

        public bool AreAllSelected
        {
            // True only when the view exists, has at least one visible row and every visible row
            // is selected; an empty view reads false, which clears the header checkbox.
            get => Qcv != null && Qcv.ItemCount > 0 && Qcv.OfType<ImportAbsenceWrapper>().All(e => e.IsSelected);

            set
            {
                // Applies to visible rows only, so rows hidden by the filter keep their selection.
                // Each change fires the IsSelected listener, which recounts the selection once per
                // row.
                Qcv.OfType<ImportAbsenceWrapper>().ForEach(e => e.IsSelected = value);
                RaisePropertyChanged(nameof(AnyInvalidRecords));
            }
        }

        /// <summary>
        /// Zero before the view exists; otherwise counts selected visible rows whose CanImport is
        /// false.
        /// </summary>
        public int SelectedInvalidRecordCount => Qcv != null
            ? Qcv.OfType<ImportAbsenceWrapper>().Where(e => e.IsSelected).Count(e => !e.CanImport)
            : 0;

        private string _selectionCountText;
        private string _busyText;

        public string SelectionCountText
        {
            get => _selectionCountText;
            set => SetProperty(ref _selectionCountText, value);
        }

        public string BusyText
        {
            get => _busyText;

            set => SetProperty(ref _busyText, value);
        }

        private ObservableCollection<ImportAbsenceWrapper> _absences;

        /// <summary>
        /// Qcv is built over this same instance, so rows removed here after import or reject leave
        /// the grid as well.
        /// </summary>
        public ObservableCollection<ImportAbsenceWrapper> Absences
        {
            get => _absences;
            set => SetProperty(ref _absences, value);
        }

        private int _selectedFilterItem;

        public int SelectedFilterItem
        {
            get => _selectedFilterItem;
            set
            {
                // Refilters only when the value actually changes: 1 shows rows that cannot import,
                // 2 shows rows that can, and any other value clears the filter.
                if (SetProperty(ref _selectedFilterItem, value))
                {
                    FilterGridBy(value);
                }
            }
        }

        private DelegateCommand<string> _helpHyperlinkCommand;
        private int _totalAbsenceCount;
        private int _selectedAbsenceCount;

        /// <summary>
        /// Created on first read and reused after that.
        /// </summary>
        public DelegateCommand<string> HelpHyperlinkCommand => _helpHyperlinkCommand ?? (_helpHyperlinkCommand = new DelegateCommand<string>(OnRunHyperlink));

        public int SelectedAbsenceCount
        {
            get => _selectedAbsenceCount;
            set => SetProperty(ref _selectedAbsenceCount, value);
        }

        public int TotalAbsenceCount
        {
            get => _totalAbsenceCount;
            set => SetProperty(ref _totalAbsenceCount, value);
        }

        /// <summary>
        /// True for both a null and an empty collection; raised at the end of every CreateAbsences
        /// call.
        /// </summary>
        public bool NoAbsences => Absences == null || !Absences.Any();
        /// <summary>
        /// Looks at every row in Absences, whatever the filter or selection, unlike
        /// SelectedInvalidRecordCount.
        /// </summary>
        public bool AnyInvalidRecords => Absences != null && Absences.Any(e => !e.CanImport);
        public ICommand CloseCommand { get; set; }

        public ICommand RejectDataCommand { get; set; }
        public ICommand GetDataCommand { get; set; }
        public ICommand ImportCommand { get; set; }
        public ICommand PrintCommand { get; set; }
        public ICommand Unloaded { get; private set; }
        public ICommand NavigateToLink { get; private set; }
        internal DateTime? ImportOverrideDate { get; set; }

        /// <summary>
        /// Captured from the first navigation parameter. Its AuthenticationToken is sent with the
        /// fetch, import and reject service calls, and nothing loads on navigation while it is
        /// null.
        /// </summary>
        internal IAuthenticatedUIParameters UIParameters { get; set; }
        internal NavigationContext NavigationContext { get; set; }

        public string InvalidRecordsText
        {
            get
            {
                // Counts unimportable rows across all of Absences, not just the visible ones.
                int invalidRecords = 0;

                if (Absences != null)
                {
                    invalidRecords = Absences.Count(e => !e.CanImport);
                }

                // Inflects both the noun and the verb: 1 gives "1 record contains", 0 gives "0
                // records contain", and 4 gives "4 records contain".
                return $"{invalidRecords} record{(invalidRecords != 1 ? "s" : string.Empty)} contain{(invalidRecords != 1 ? string.Empty : "s")}";
            }
        }

        private Lazy<CellSelectionStyle> CellStyle { get; }

        /// <summary>
        /// Counts come from the filtered view. Example: 10 rows with a filter showing 4, 2 of them
        /// selected, give SelectedAbsenceCount 2 and TotalAbsenceCount 4. Qcv must already exist.
        /// </summary>
        public void UpdateSelectionCount()
        {
            SelectedAbsenceCount = Qcv.OfType<ImportAbsenceWrapper>().Count(e => e.IsSelected);

            TotalAbsenceCount = Qcv.Count;

            // These computed flags are not otherwise notified, so the command buttons follow the
            // selection only through these calls.
            RaisePropertyChanged(nameof(CanImportData));
            RaisePropertyChanged(nameof(CanRejectData));
        }

        /// <summary>
        /// Reads the cached absences synchronously and replaces Absences with a new collection. It
        /// runs on a worker thread from OnNavigatedTo but on the UI thread after a fetch. The
        /// caller must rebuild Qcv afterwards, because the view still wraps the old collection.
        /// </summary>
        public void CreateAbsences()
        {
            BusyText = "Loading Absences...";

            try
            {
                IResult<IList<CombinedEmployeeAbsenceDto>> absences = _api.GetController<IImportAbsenceController>().Get();
                IList<CombinedEmployeeAbsenceDto> results = null;

                if (absences.Succeeded)
                {
                    results = absences.Data;
                }

                // A failed result, null data or an empty list all produce an empty collection
                // rather than null.
                if (results != null && results.Any())
                {
                    // Each DTO becomes one wrapper row, and the collection is created with all
                    // rows at once instead of being filled row by row.
                    List<ImportAbsenceWrapper> tempCache = results.Select(item => new ImportAbsenceWrapper(item)).ToList();
                    Absences = new ObservableCollection<ImportAbsenceWrapper>(tempCache);
                }
                else
                {
                    Absences = new ObservableCollection<ImportAbsenceWrapper>();
                }


            }
            catch (SecurityException)
            {
                // Do nothing
            }
            finally
            {
                // Raised even when a SecurityException is swallowed, in which case Absences keeps
                // its previous value.
                RaisePropertyChanged(nameof(NoAbsences));
            }
        }

        /// <summary>
        /// Loads in two phases: the controller read on a worker thread, then the view and header
        /// bindings through SafeInvokeAsync. Because the method is async void, navigation returns
        /// before loading ends; IsBusy covers the gap and is cleared even if loading throws.
        /// </summary>
        public async void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Close reads NavigationService and its journal from this context, so it must be set
            // before any close.
            NavigationContext = navigationContext; // We should always remember this (for our Close Command)

            // Only the first navigation parameter is checked; if it is not
            // IAuthenticatedUIParameters, UIParameters keeps its current value.
            if (navigationContext.Parameters.FirstOrDefault().Value is IAuthenticatedUIParameters initParams)
            {
                UIParameters = initParams;
            }

            if (UIParameters != null)
            {
                IsBusy = true;

                try
                {
                    await Task.Run(() =>
                    {
                        CreateAbsences();
                    });

                    await SafeInvokeAsync(() =>
                    {
                        CreateQueryableAbsenceCollection();
                        RaisePropertyChanged(nameof(IsValid));
                        RaisePropertyChanged(nameof(BannerText));
                        RaisePropertyChanged(nameof(ReadMoreHyperlink));
                        RaisePropertyChanged(nameof(ReadMoreText));
                    });
                }
                catch (Exception)
                {
                    // Do Nothing
                }
                finally
                {
                    IsBusy = false;
                }
            }
        }

        /// <summary>
        /// The same instance is always reused when navigating to this view again.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        /// <summary>
        /// Builds a fresh view over the current Absences and must run after CreateAbsences. A null
        /// Absences leaves the old view and listener in place.
        /// </summary>
        internal void CreateQueryableAbsenceCollection()
        {
            if (Absences != null)
            {
                this.Qcv = new QueryableCollectionView(Absences);
                // An ascending sort on a bool puts false first, so rows that cannot import appear
                // at the top.
                this.Qcv.SortDescriptors.Add(new SortDescriptor() { Member = "CanImport", SortDirection = ListSortDirection.Ascending });
                // Counts are refreshed before the listener is attached, so the first values do not
                // depend on listener events.
                UpdateSelectionCount();
                // Every row's IsSelected change now reaches OnAbsenceChanged, which keeps the
                // counts and the select-all box in step.
                _listener = OcPropertyChangedListener.Create(Absences, nameof(ImportAbsenceWrapper.IsSelected));
                _listener.PropertyChanged += OnAbsenceChanged;

                RaisePropertyChanged(nameof(AnyInvalidRecords));
                RaisePropertyChanged(nameof(InvalidRecordsText));
                RaisePropertyChanged(nameof(AreAllSelected));
            }
        }

        private void OnClose(object obj)
        {
            // An empty view is swapped in before leaving, so the grid drops its rows.
            this.Qcv = new QueryableCollectionView(Enumerable.Empty<ImportAbsenceWrapper>());
            Close(obj);
        }
        /// <summary>
        /// If the region journal can go back, this navigates to LandingView with the cache flag.
        /// Otherwise it closes obj when obj is a Window. Dispose runs in both cases.
        /// </summary>
        private void Close(object obj)
        {
            NavigationParameters navigationParameters = new NavigationParameters();
            navigationParameters.Add("HasAbsencesOverriddenTheCache", _hasAbsencesOverriddenTheCache);

            if (NavigationContext.NavigationService.Journal.CanGoBack)
            {
                NavigationContext.NavigationService.RequestNavigate("LandingView", navigationParameters);
            }
            else
            {
                if (obj is Window currentWindow)
                {
                    currentWindow.Close();
                }
            }

            Dispose();
        }

        /// <summary>
        /// Reject selected absences and update status in the service. 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private async Task OnRejectData(object obj)
        {
            // Reject acts only on selected rows that pass the current grid filter, as import does.
            List<ImportAbsenceWrapper> selectedVisibleAbsences = Qcv.OfType<ImportAbsenceWrapper>()
                .Where(e => e.IsSelected).ToList();

            // The prompt shows the visible selection count: 1 gives "absence", and 0 or more than
            // 1 give "absences".
            int count = selectedVisibleAbsences.Count;
            string countString = count > 1 ? "absences" : "absence";

            if (!_confirmationDialog.ShowConfirmationDialog(
                    ResourceHelper.GetString("Import.RejectImport.Title"),
                    $"{ResourceHelper.GetString("Import.RejectImport.Introduction")} {count} {countString}",
                    ResourceHelper.GetString("Import.RejectImport.Text")))
            {
                return;
            }

            IsBusy = true;
            BusyText = "Rejecting selected record(s)...";

            // Filled inside the worker. FailedToImport is never set for a rejection.
            IAbsenceImportResults results = new AbsenceImportResults();

            try
            {
                await Task.Run(async () =>
                {
                    var controller = _api.GetController<IImportAbsenceController>();
                    var caches = selectedVisibleAbsences.Select(e => e.CacheEmployeeAbsence).ToList();
                    // Sets status Rejected in the service for every selected visible row; the
                    // response lists the records that succeeded.
                    var response = await controller.UpdateAbsenceStatusInServiceAsync(UIParameters.AuthenticationToken, caches, EmployeeAbsenceStatus.Rejected);
                    // updatedIds is a deferred query over response.Data and is evaluated again for
                    // each Contains check below.
                    var updatedIds = response.Data.Select(a => a.Id);

                    // Identify the absences we failed to update the service in.
                    results.ServiceNotUpdated = selectedVisibleAbsences.Where(ca => !updatedIds.Contains(ca.CacheEmployeeAbsence.Id)).ToList();

                    // Identify the ones we did update.
                    results.ServiceUpdated = selectedVisibleAbsences.Where(ca => updatedIds.Contains(ca.CacheEmployeeAbsence.Id)).ToList();

                    // Deletion is driven by the service's success list, so a row the service
                    // failed to reject stays in both the cache and the grid.
                    var deleteResponse = await controller.DeleteAbsencesFromCacheAsync(response.Data);
                    var absenceIdsToDelete = deleteResponse.Data.Select(a => a.Id);
                    // Deleted ids are matched against the whole of Absences, not only the
                    // selection.
                    var absencesToRemove = Absences.Where(a => absenceIdsToDelete.Contains(a.CacheEmployeeAbsence.Id)).ToList();

                    // The collection removal goes through SafeInvokeAsync, like the other
                    // grid-bound updates here, rather than running directly on the worker thread.
                    await SafeInvokeAsync(() =>
                    {
                        foreach (var absence in absencesToRemove)
                        {
                            Absences.Remove(absence);
                        }
                    });
                });

            }
            finally
            {
                // Busy is cleared and ImportCompletedEvent is published even when a call throws;
                // in that case the exception leaves the method after this block, and no status
                // dialog is shown.
                await SafeInvokeAsync(() => IsBusy = false);

                // Anyone interested in new cache data now available
                _eventAggregator.GetEvent<ImportCompletedEvent>().Publish();
            }
            // ServiceUpdated is shown as Rejected and ServiceNotUpdated as RejectionFailed.
            DisplayRejectStatus(results);

            // After removal, the invalid-record flags, texts and selection counts are recomputed
            // so they match the remaining rows.
            await SafeInvokeAsync(() =>
           {
               RaisePropertyChanged(nameof(AnyInvalidRecords));

               RaisePropertyChanged(nameof(InvalidRecordsText));

               UpdateSelectionCount();
           });

        }
        /// <summary>
        /// Opens the filter dialog and returns a completed task at once; the fetch runs in the
        /// dialog callback, so the command finishes before any data arrives.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private Task OnGetData(object obj)
        {
            //Open up the filter choices dialog
            var dialogParameters = new Params { Size = Enums.DialogSize.small380, Type = Enums.DialogType.Default };

            var parameters = new DialogParameters { { "Parameters", dialogParameters } };

            _dialogService.ShowDialog(nameof(QuaviTia.Payroll.UI.Employees.HR.Views.AdditionalAbsencesFilterView), parameters, async (result) =>
            {
                if (result.Result == ButtonResult.OK)
                {
                    // A missing key leaves the default value: a null status list, or
                    // DateTime.MinValue for either date.
                    result.Parameters.TryGetValue("AbsenceStatuses", out List<EmployeeAbsenceStatus> absenceStatusFilters);
                    result.Parameters.TryGetValue("CreatedStartDate", out DateTime createdStartDate);
                    result.Parameters.TryGetValue("CreatedEndDate", out DateTime createdEndDate);
                    // Moves the end date to the last tick of its day so that records created at
                    // any time that day fall inside the range; an end at midnight becomes
                    // 23:59:59.9999999 on the same day.
                    createdEndDate = DateTime.SpecifyKind(createdEndDate.Date.AddDays(1).AddTicks(-1), DateTimeKind.Local); // Adds 23:59:59.9999999 Local

                    try
                    {
                        BusyText = "Retrieving Absence Notifications...";
                        IsBusy = true;

                        // Asks the service for absences matching the chosen statuses and created
                        // range and stores them in the cache, which CreateAbsences then reads.
                        await _api.GetController<IImportAbsenceController>().GetAndCacheEmployeeAbsencesFromServiceAsync(UIParameters.AuthenticationToken,
                            absenceStatusFilters, createdStartDate, createdEndDate);

                        _hasAbsencesOverriddenTheCache = true;
                        // The reload and the view rebuild run together through SafeInvokeAsync;
                        // the view must be rebuilt because CreateAbsences replaces the collection
                        // it wraps.
                        await SafeInvokeAsync(() =>
                        {
                            CreateAbsences();
                            CreateQueryableAbsenceCollection();
                            RaisePropertyChanged(nameof(IsValid));
                        });
                    }
                    catch (Exception) { }
                    finally
                    {
                        await SafeInvokeAsync(() => IsBusy = false);
                    }

                }
            }, System.Windows.Application.Current.MainWindow);

            return Task.CompletedTask;
        }

        /// <summary>
        /// Import selected absences into payroll, update their status in the service
        /// and remove them from the cache.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [ExcludeFromCodeCoverage]
        private async Task OnImport(object obj)
        {
            // Selection is read from Qcv, so only selected rows that pass the current filter are
            // imported, the same rows CanImportData checks for invalid records.
            List<ImportAbsenceWrapper> selectedAbsences = Qcv.OfType<ImportAbsenceWrapper>().Where(e => e.IsSelected).ToList();
            // Same wording rule as reject: only a count of exactly 1 gives the singular "absence".
            int count = selectedAbsences.Count;
            string countString = count > 1 ? "absences" : "absence";

            if (!_confirmationDialog.ShowConfirmationDialog(
                    ResourceHelper.GetString("Import.AcceptImport.Title"),
                    $"{ResourceHelper.GetString("Import.AcceptImport.Introduction")} {count} {countString}",
                    ResourceHelper.GetString("Import.AcceptImport.Text")))
            {
                return;
            }

            IsBusy = true;
            BusyText = "Importing selected record(s)...";

            IAbsenceImportResults results = new AbsenceImportResults();

            try
            {
                await Task.Run(async () =>
                {
                    var controller = _api.GetController<IImportAbsenceController>();
                    var caches = selectedAbsences.Select(e => e.CacheEmployeeAbsence).ToList();

                    // Import runs first. Records payroll did not accept become FailedToImport and
                    // are neither updated in the service nor removed from the cache.
                    var importResponse = await controller.ImportAbsencesToPayrollAsync(caches);
                    var importedIds = importResponse.Data.Select(a => a.Id);

                    // So that we don't lose the info, identify the ones we failed to import.
                    results.FailedToImport = selectedAbsences.Where(ca => !importedIds.Contains(ca.CacheEmployeeAbsence.Id)).ToList();

                    // Identify the ones we did successfully import.
                    // Note: We must set the status in the service for these before we delete them from the cache.
                    var successfullyImported = selectedAbsences.Where(ca => importedIds.Contains(ca.CacheEmployeeAbsence.Id)).ToList();
                    // Only payroll-accepted records are marked Imported. Example: 5 selected, 4
                    // imported and 3 updated give FailedToImport 1, ServiceNotUpdated 1 and
                    // ServiceUpdated 3, and at most those 3 are deleted.
                    var updatedResponse = await controller.UpdateAbsenceStatusInServiceAsync(UIParameters.AuthenticationToken, importResponse.Data, EmployeeAbsenceStatus.Imported);
                    var updatedIds = updatedResponse.Data.Select(a => a.Id);

                    // Identify the absences we failed to update the service in.
                    results.ServiceNotUpdated = successfullyImported.Where(ca => !updatedIds.Contains(ca.CacheEmployeeAbsence.Id)).ToList();

                    // Identify the ones we did update.
                    results.ServiceUpdated = successfullyImported.Where(ca => updatedIds.Contains(ca.CacheEmployeeAbsence.Id)).ToList();

                    // Once stuff is updated in the service, delete them from the cache.
                    var deleteResponse = await controller.DeleteAbsencesFromCacheAsync(updatedResponse.Data);
                    var absenceIdsToDelete = deleteResponse.Data.Select(a => a.Id);
                    // Deleted ids are matched against all of Absences so each confirmed row leaves
                    // the grid.
                    var absencesToRemove = Absences.Where(a => absenceIdsToDelete.Contains(a.CacheEmployeeAbsence.Id)).ToList();

                    await SafeInvokeAsync(() =>
                    {
                        foreach (var absence in absencesToRemove)
                        {
                            Absences.Remove(absence);
                        }
                    });
                });

            }
            finally
            {
                // As with reject, a thrown exception still clears busy and publishes the event,
                // then skips the results dialog.
                await SafeInvokeAsync(() => IsBusy = false);

                // Anyone interested in new cache data now available
                _eventAggregator.GetEvent<ImportCompletedEvent>().Publish();
            }
            // ServiceUpdated maps to Imported, ServiceNotUpdated to ImportedNoUpdate and
            // FailedToImport to ImportFailed.
            DisplayImportStatus(results);

            await SafeInvokeAsync(() =>
            {
                RaisePropertyChanged(nameof(AnyInvalidRecords));

                UpdateSelectionCount();
            });
        }

        private void DisplayImportStatus(IAbsenceImportResults results)
        {
            var dialogParameters = new Params { Size = Enums.DialogSize.medium1080, Type = Enums.DialogType.Default };

            var parameters = new DialogParameters
            {
                { "Imported", results.ServiceUpdated },
                {"ImportedNoUpdate", results.ServiceNotUpdated },
                {"ImportFailed", results.FailedToImport},
                { "Parameters", dialogParameters } //Style things
            };

            // The dialog is owned by the main window, and its close callback does nothing.
            _dialogService.ShowDialog(nameof(ImportAbsenceResultsView), parameters, (result) => { }, System.Windows.Application.Current.MainWindow);
        }


        private void DisplayRejectStatus(IAbsenceImportResults results)
        {
            var dialogParameters = new Params { Size = Enums.DialogSize.medium1080, Type = Enums.DialogType.Default };

            var parameters = new DialogParameters
            {
                {"Rejected", results.ServiceUpdated },
                {"RejectionFailed", results.ServiceNotUpdated },
                { "Parameters", dialogParameters } //Style things
            };

            // Uses the same results view as import, but passes the rejection keys instead.
            _dialogService.ShowDialog(nameof(ImportAbsenceResultsView), parameters, (result) => { }, System.Windows.Application.Current.MainWindow);
        }

        private void OnPrint(object obj)
        {
            OnPrintInternal(obj);
        }

        private void OnPrintInternal(object obj)
        {
            try
            {
                // Acts only when obj is an ImportAbsenceView whose AbsenceGrid is a Table;
                // exceptions while building the exports are caught here.
                if (obj is ImportAbsenceView view)
                {
                    if (view.AbsenceGrid is Table grid)
                    {
                        var dialogParameters = new Params { Size = Enums.DialogSize.large960, Type = Enums.DialogType.Default };

                        using (var stream = new MemoryStream())
                        {
                            var pdfProvider = new PdfFormatProvider();
                            // Hooked before the PDF export so each cell gets CellStyle; unhooked
                            // again in the dialog callback.
                            grid.ElementExportingToDocument += Grid_ElementExportingToDocument;
                            // The PDF and Excel option sets export the same rows from
                            // GetPrintableAbsences. The Excel options also show column footers but
                            // do not auto-fit column widths.
                            GridViewDocumentExportOptions pdf_opts = new GridViewDocumentExportOptions
                            {
                                Items = GetPrintableAbsences(),
                                AutoFitColumnsWidth = true,
                                ShowColumnHeaders = true,
                                ShowGroupFooters = true
                            };

                            GridViewDocumentExportOptions excel_opts = new GridViewDocumentExportOptions
                            {
                                Items = GetPrintableAbsences(),
                                ShowColumnFooters = true,
                                ShowColumnHeaders = true,
                                ShowGroupFooters = true
                            };

                            // Loop through columns and find those that can be printed or exported
                            foreach (GridViewDataColumn col in grid.Columns.OfType<GridViewDataColumn>().Where(x => x.DataMemberBinding is null))
                            {
                                // Exclude if not printable
                                pdf_opts.ExcludedColumns.Add(col);
                                // Columns without a DataMemberBinding have no bound value, so they
                                // are left out of the PDF, the Excel file and, through column
                                // hiding, the CSV.
                                excel_opts.ExcludedColumns.Add(col);
                            }

                            var document = grid.ExportToRadFixedDocument(pdf_opts);
                            pdfProvider.Export(document, stream);
                            // Rewinds the stream so the viewer reads the PDF from its start.
                            stream.Position = 0L;

                            // Created but not started, so no CSV work happens unless the dialog
                            // starts the task.
                            var toCsvTask = new Task<string>(() =>
                            {
                                try
                                {
                                    foreach (var col in excel_opts.ExcludedColumns)
                                    {
                                        // Excluded columns are hidden only while ToCsv runs and
                                        // are made visible again in finally, even if the export
                                        // throws.
                                        col.IsVisible = false;
                                    }

                                    return grid.ToCsv(GetPrintableAbsences(), true);
                                }
                                finally
                                {
                                    foreach (var col in excel_opts.ExcludedColumns)
                                    {
                                        col.IsVisible = true;
                                    }
                                }
                            });
                            // Also created but not started. It returns the xlsx stream open for
                            // the dialog to read.
                            var toExcelTask = new Task<Stream>(() =>
                            {
                                MemoryStream excelStream = new MemoryStream();
                                grid.ExportToXlsx(excelStream, excel_opts);
                                return excelStream;
                            });

                            var parameters = new DialogParameters
                            {
                                {"Source", stream },
                                {"Csv", toCsvTask },
                                {"Excel", toExcelTask },
                                {"DialogTitle", string.Empty },
                                { "Parameters", dialogParameters } //Style things
                            };

                            ((DialogService)_dialogService).ShowDialog(nameof(QuaviTia.Payroll.UI.Common.Views.PdfViewerView), parameters, (result) =>
                            {
                                // A task that never ran cannot be disposed, so each task is
                                // disposed only once it has completed.
                                if (toCsvTask.IsCompleted)
                                    toCsvTask.Dispose();

                                if (toExcelTask.IsCompleted)
                                {
                                    // The Excel stream is disposed together with its task; a task
                                    // that never ran made no stream.
                                    toExcelTask.Result.Dispose();
                                    toExcelTask.Dispose();
                                }

                                grid.ElementExportingToDocument -= Grid_ElementExportingToDocument;
                            });
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Applies the shared bordered style only to data cells and group indent cells; headers and
        /// footers keep the grid's own look.
        /// </summary>
        private void Grid_ElementExportingToDocument(object sender, GridViewElementExportingToDocumentEventArgs e)
        {
            if (e.Element == ExportElement.GroupIndentCell
                || e.Element == ExportElement.Cell)
            {
                if (e.VisualParameters is GridViewDocumentVisualExportParameters visualParams)
                {
                    visualParams.Style = CellStyle.Value;
                }
            }
        }

        /// <summary>
        /// Fires for any row's IsSelected change, including each row changed by the AreAllSelected
        /// setter.
        /// </summary>
        private void OnAbsenceChanged(object sender, PropertyChangedEventArgs args)
        {
            UpdateSelectionCount();
            RaisePropertyChanged(nameof(AreAllSelected));
        }

        private void FilterGridBy(int value)
        {
            // The old filter is cleared first, so filter choices never stack.
            Qcv.FilterDescriptors.Clear();

            switch (value)
            {
                case 1:
                    Qcv.FilterDescriptors.Add(new FilterDescriptor("CanImport", FilterOperator.IsEqualTo, false));
                    break;
                case 2:
                    Qcv.FilterDescriptors.Add(new FilterDescriptor("CanImport", FilterOperator.IsEqualTo, true));
                    break;
            }

            // The selection flags and counts are recomputed afterwards because most of them read
            // the filtered view.
            RaisePropertyChanged(nameof(AreAllSelected));
            RaisePropertyChanged(nameof(InvalidRecordsText));
            RaisePropertyChanged(nameof(AnyInvalidRecords));
            UpdateSelectionCount();
            Qcv.FilterDescriptors.ResumeNotifications();
        }

        private IEnumerable<ImportAbsenceWrapper> GetPrintableAbsences()
        {
            // When every visible row is selected, the unfiltered branch yields the same rows as
            // the filtered one.
            return AreAllSelected ? Qcv.OfType<ImportAbsenceWrapper>() : Qcv.OfType<ImportAbsenceWrapper>().Where(x => x.IsSelected);
        }
        private void OnUrlNavigate(object o)
        {
            // Opens the help address with the system's default handler for it.
            Process.Start(ReadMoreHyperlink);
        }
    }
}
