/*
 * Runs the screen for importing employee absence records. The payroll API's import-absence
 * controller supplies cached absences, which are wrapped and shown through a Telerik
 * QueryableCollectionView that sorts and filters them; selection changes flow back into the counts
 * and the can-import and can-reject flags. Import and reject follow the same path: act on the
 * selected records, update their status in the service, delete the updated ones from the cache,
 * remove them from the list, publish ImportCompletedEvent and show a results dialog. One API
 * instance is shared by all of these; it is built lazily under a lock and disposed on navigation
 * away, unload and dispose.
 */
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
using AsyncAwaitBestPractices.MVVM;
using Prism.Commands;
using Prism.Events;
using Prism.Regions;
using Prism.Services.Dialogs;
using QuaviTia.Payroll.Absence.Presentation;
using QuaviTia.Payroll.Absence.Presentation.Dto;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Common.Enums;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.Common.Parameters;
using QuaviTia.Payroll.UI.Common.ViewModels;
using QuaviTia.Payroll.UI.Employees.HR.Events;
using QuaviTia.Payroll.UI.Import.Interfaces;
using QuaviTia.Payroll.UI.Import.Models;
using QuaviTia.Payroll.UI.Import.Views;
using QuaviTia.Payroll.UI.Import.Wrappers;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using Telerik.Windows.Diagrams.Core;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf;
using Telerik.Windows.Documents.Spreadsheet.Model;
using DelegateCommand = Telerik.Windows.Controls.DelegateCommand;

namespace QuaviTia.Payroll.UI.Import.ViewModels
{
    /// <summary>
    /// Prism does not keep this view model alive in its region after navigation moves away, so each
    /// visit starts with fresh state.
    /// </summary>
    [RegionMemberLifetime(KeepAlive = false)]
    public class ImportAbsenceViewModel : CommonViewModel, INavigationAware
    {
        #region Fields

        private readonly SageDialogService _dialogService;
        private readonly IConfirmationDialog _confirmationDialog;
        private readonly IEventAggregator _eventAggregator;
        /// <summary>
        /// Set only after extra absences have been fetched from the service into the cache, and
        /// passed to LandingView as a navigation parameter when the screen closes.
        /// </summary>
        private bool _hasAbsencesOverriddenTheCache;
        private ObservableCollection<ImportAbsenceWrapper> _absences;

        /// <summary>
        /// Watches IsSelected on every wrapper in Absences and calls OnAbsenceChanged, so selection
        /// counts and AreAllSelected follow each checkbox change.
        /// </summary>
        private OcPropertyChangedListener<ImportAbsenceWrapper> _listener;
        private Prism.Commands.DelegateCommand<string> _helpHyperlinkCommand;

        private int _totalAbsenceCount;
        private int _selectedFilterItem;
        private int _selectedAbsenceCount;
        private bool _isBusy;
        private string _selectionCountText;
        private string _busyText;
        /// <summary>
        /// Backing field for Api; null means the next read builds a new instance.
        /// </summary>
        private IPayrollApi _api;
        /// <summary>
        /// Guards both creating and replacing _api so two threads cannot build or dispose instances
        /// at the same time.
        /// </summary>
        private readonly object _apiLock = new object();

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves every command and injected service unset; only the other constructor wires them
        /// up.
        /// </summary>
        public ImportAbsenceViewModel()
        {
        }

        public ImportAbsenceViewModel(SageDialogService dialogService, IConfirmationDialog confirmationDialog, IEventAggregator eventAggregator)
        {
            IsBusy = false;
            _dialogService = dialogService;
            _confirmationDialog = confirmationDialog;
            _eventAggregator = eventAggregator;
            CloseCommand = new DelegateCommand(OnClose);
            RejectDataCommand = new AsyncCommand<object>(OnRejectData);
            GetDataCommand = new AsyncCommand<object>(OnGetData);
            ImportCommand = new AsyncCommand<object>(OnImport);
            PrintCommand = new DelegateCommand(OnPrint);
            Unloaded = new Prism.Commands.DelegateCommand<object>(OnUnloaded);
            // The border style is built on first use by Grid_ElementExportingToDocument and then
            // reused for every exported cell.
            CellStyle = new Lazy<CellSelectionStyle>(() =>
            {
                var style = new CellSelectionStyle { CellBorders = CellBorders.CreateInside(CellBorder.Default) };
                // ARGB with alpha 125 of 255 gives a roughly half-transparent black thin line,
                // applied to all four sides below.
                var border = new CellBorder(CellBorderStyle.Thin, ThemableColor.FromArgb(125, 0, 0, 0));
                style.CellBorders.Bottom = border;
                style.CellBorders.Top = border;
                style.CellBorders.Left = border;
                style.CellBorders.Right = border;
                return style;
            });
            NavigateToLink = new DelegateCommand(OnUrlNavigate);
        }

        #endregion

        #region Properties

        public bool IsBusy
        {
            get => _isBusy;
            set => SetProperty(ref _isBusy, value);
        }
        public string BannerText => ResourceHelper.GetString("Import.Absences.BannerText");
        /// <summary>
        /// Joins two resource strings into the address that OnUrlNavigate opens.
        /// </summary>
        public string ReadMoreHyperlink =>
            $"{ResourceHelper.GetString("Sage.Redirect.Prefix")}{ResourceHelper.GetString("Import.Absence.Help.Redirect")}";
        public string ReadMoreText => ResourceHelper.GetString("Import.Absence.ReadmoreText");
        /// <summary>
        /// True when no selected item in the view is marked as not importable; with nothing
        /// selected the count is 0, so it is also true.
        /// </summary>
        public bool IsValid => SelectedInvalidRecordCount == 0;
        /// <summary>
        /// Needs a valid selection and at least one selected item; for example, 3 selected with one
        /// CanImport false gives SelectedInvalidRecordCount 1, so import is disabled.
        /// </summary>
        public bool CanImportData => IsValid && SelectedAbsenceCount > 0;
        public bool CanRejectData => SelectedAbsenceCount > 0;
        public bool AreAllSelected
        {
            get
            {
                // An empty or null view reports false, so an empty grid never shows the select-all
                // box as checked.
                if (Qcv?.ItemCount > 0)
                {
                    return Qcv.OfType<ImportAbsenceWrapper>().All(e => e.IsSelected);
                }

                return false;
            }

            set
            {
                // Applies the value to every item the view yields; each change also reaches
                // OnAbsenceChanged through the listener, which recounts the selection.
                Qcv.OfType<ImportAbsenceWrapper>().ForEach(e => e.IsSelected = value);
                RaisePropertyChanged(nameof(AnyInvalidRecords));
            }
        }
        /// <summary>
        /// Counts over the view rather than over Absences, so it changes with the active filter.
        /// </summary>
        public int SelectedInvalidRecordCount => Qcv != null ?
            Qcv.OfType<ImportAbsenceWrapper>().Where(e => e.IsSelected).Count(e => !e.CanImport) : 0;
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

        public ObservableCollection<ImportAbsenceWrapper> Absences
        {
            get => _absences;
            set => SetProperty(ref _absences, value);
        }
        public int SelectedFilterItem
        {
            get => _selectedFilterItem;
            set
            {
                // FilterGridBy runs only when the value actually changes, because SetProperty
                // returns false for an equal value.
                if (SetProperty(ref _selectedFilterItem, value))
                {
                    FilterGridBy(value);
                }
            }
        }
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
        /// Null and an empty collection both count as no absences.
        /// </summary>
        public bool NoAbsences => Absences == null || !Absences.Any();
        /// <summary>
        /// Checks every loaded absence, not just those the current filter shows.
        /// </summary>
        public bool AnyInvalidRecords => Absences != null && Absences.Any(e => !e.CanImport);
        public Prism.Commands.DelegateCommand<string> HelpHyperlinkCommand => _helpHyperlinkCommand ?? (_helpHyperlinkCommand = new Prism.Commands.DelegateCommand<string>(OnRunHyperlink));

        public ICommand CloseCommand { get; set; }
        public ICommand RejectDataCommand { get; set; }
        public ICommand GetDataCommand { get; set; }
        public ICommand ImportCommand { get; set; }
        public ICommand PrintCommand { get; set; }
        public ICommand Unloaded { get; private set; }
        public ICommand NavigateToLink { get; private set; }
        internal DateTime? ImportOverrideDate { get; set; }
        internal IAuthenticatedUIParameters UIParameters { get; set; }
        internal NavigationContext NavigationContext { get; set; }

        /// <summary>
        /// Reading this needs UIParameters to be set first, because the builder is configured from
        /// a copy of its ApiParameters.
        /// </summary>
        internal IPayrollApi Api
        {
            get
            {
                if (_api is null)
                {
                    // Double-checked: the outer null test avoids taking the lock once the API
                    // exists, and the inner test stops a second thread from building another
                    // instance while waiting.
                    lock (_apiLock)
                    {
                        if (_api is null)
                        {
                            // A SecurityException while building is swallowed and _api stays null,
                            // so this returns null and the next read tries again.
                            try
                            {
                                _api = PayrollApiBuilder.CreateBuilder()
                                                        .Configure(UIParameters.ApiParameters.Copy())
                                                        .Build();
                            }
                            catch (SecurityException)
                            {
                            }
                        }
                    }
                }

                return _api;
            }
            set
            {
                // The previous instance is disposed before it is replaced; assigning null
                // therefore releases the API and makes the next read build a new one.
                lock (_apiLock)
                {
                    _api?.Dispose();
                    _api = value;
                }
            }
        }

        public string InvalidRecordsText
        {
            get
            {
                // Counts all loaded absences that cannot be imported, whatever the filter.
                var total = 0;
                if (Absences != null)
                {
                    total = Absences.Count(e => !e.CanImport);
                }

                // The noun and verb agree with the count: 1 gives "1 record contains", while 0 or
                // 2 give "0 records contain" and "2 records contain".
                return $"{total} record{(total != 1 ? "s" : string.Empty)} contain{(total != 1 ? string.Empty : "s")}";
            }
        }
        /// <summary>
        /// Lazy so the border style is built only when a grid is actually exported.
        /// </summary>
        private Lazy<CellSelectionStyle> CellStyle { get; }

        #endregion
        /// <summary>
        /// Requires Qcv to be set; the selected count and the total both come from the view, so
        /// hidden rows are left out.
        /// </summary>
        public void UpdateSelectionCount()
        {
            SelectedAbsenceCount = Qcv.OfType<ImportAbsenceWrapper>().Count(e => e.IsSelected);
            TotalAbsenceCount = Qcv.Count;
            RaisePropertyChanged(nameof(CanImportData));
            RaisePropertyChanged(nameof(CanRejectData));
        }

        /// <summary>
        /// Replaces Absences with the cached records read through the import controller; called on
        /// a worker thread from OnNavigatedTo and after a service fetch in OnGetData.
        /// </summary>
        public void CreateAbsences()
        {
            BusyText = "Loading Absences...";
            try
            {
                IList<CombinedEmployeeAbsenceDto> absences = null;

                IResult<IList<CombinedEmployeeAbsenceDto>> result = Api.GetController<IImportAbsenceController>().Get();
                // A failed result is treated like an empty one and produces an empty collection
                // rather than null.
                if (result.Succeeded)
                {
                    absences = result.Data;
                }

                if (absences != null && absences.Any())
                {
                    Absences = new ObservableCollection<ImportAbsenceWrapper>(absences.Select(item => new ImportAbsenceWrapper(item)).ToList());
                }
                else
                {
                    Absences = new ObservableCollection<ImportAbsenceWrapper>();
                }
            }
            catch (SecurityException)
            {
            }
            finally
            {
                // Runs on every path, so the empty-state binding is refreshed even when loading
                // fails.
                RaisePropertyChanged(nameof(NoAbsences));
            }
        }

        /// <summary>
        /// Expects the first navigation parameter's value to be the authenticated UI parameters;
        /// without it, any parameters from an earlier visit are reused, and without either nothing
        /// loads.
        /// </summary>
        public async void OnNavigatedTo(NavigationContext navigationContext)
        {
            NavigationContext = navigationContext;
             var param = navigationContext.Parameters.FirstOrDefault().Value as IAuthenticatedUIParameters;

            if (param != null)
            {
                UIParameters = param;
            }

            if (UIParameters != null)
            {
                // Disposes any API left from an earlier visit so the next read builds one from the
                // current parameters.
                Api = null;
                IsBusy = true;
                try
                {
                    // Loads the data on a worker thread first; the view can only be built after
                    // Absences has been replaced.
                    await Task.Run(CreateAbsences);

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
                }
                finally
                {
                    IsBusy = false;
                }
            }
        }
        /// <summary>
        /// Prism reuses this instance for any navigation request to this view.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext) => true;
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            Api = null;
        }
        /// <summary>
        /// Builds a new view over the current Absences and rewires selection tracking; does nothing
        /// while Absences is null.
        /// </summary>
        internal void CreateQueryableAbsenceCollection()
        {
            if (Absences != null)
            {
                Qcv = new QueryableCollectionView(Absences);
                // Ascending sort on a bool puts false before true, so records that cannot be
                // imported are listed first.
                Qcv.SortDescriptors.Add(new SortDescriptor { Member = nameof(ImportAbsenceWrapper.CanImport), SortDirection = ListSortDirection.Ascending });
                UpdateSelectionCount();
                // Built over the current Absences, so records in a later replacement collection
                // are only tracked after this runs again.
                _listener = OcPropertyChangedListener.Create<ImportAbsenceWrapper>(Absences, nameof(ImportAbsenceWrapper.IsSelected));
                _listener.PropertyChanged += OnAbsenceChanged;
                RaisePropertyChanged(nameof(AnyInvalidRecords));
                RaisePropertyChanged(nameof(InvalidRecordsText));
                RaisePropertyChanged(nameof(AreAllSelected));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Releases the API through its setter, which disposes the current instance.
                Api = null;
            }

            base.Dispose(disposing);
        }

        private void OnClose(object obj)
        {
            // Swaps in an empty view before leaving so the grid no longer shows the loaded
            // records.
            Qcv = new QueryableCollectionView(Enumerable.Empty<ImportAbsenceWrapper>());

            Close(obj);
        }

        /// <summary>
        /// Goes back to LandingView when the navigation journal allows it, otherwise closes the
        /// passed Window; in both cases it then disposes this view model.
        /// </summary>
        private void Close(object obj)
        {
            var navigationParams = new NavigationParameters
            {
                { "HasAbsencesOverriddenTheCache", _hasAbsencesOverriddenTheCache }
            };

            if (NavigationContext.NavigationService.Journal.CanGoBack)
            {
                NavigationContext.NavigationService.RequestNavigate("LandingView", navigationParams);
            }
            else
            {
                if (obj is Window window)
                {
                    window.Close();
                }
            }

            // Runs after navigation or window close, so the dispose comes last.
            base.Dispose();
        }
        private void OnUnloaded(object obj)
        {
            // Releases the API when the view unloads; a later read of Api would build a new one.
            Api = null;
        }
        /// <summary>
        /// Rejects the selected records that the current view shows, asks for confirmation first,
        /// and reports which rejections reached the service.
        /// </summary>
        private async Task OnRejectData(object obj)
        {
            var selectedVisibleAbsences = Qcv.OfType<ImportAbsenceWrapper>().Where(e => e.IsSelected).ToList();
            var numberOfAbsences = selectedVisibleAbsences.Count;
            // Plural only above 1: a selection of 1 reads "1 absence" and 3 read "3 absences".
            var recordString = numberOfAbsences > 1
                ? "absences"
                : "absence";

            if (!_confirmationDialog.ShowConfirmationDialog(
                ResourceHelper.GetString("Import.RejectImport.Title"),
                $"{ResourceHelper.GetString("Import.RejectImport.Introduction")} {numberOfAbsences} {recordString}",
                ResourceHelper.GetString("Import.RejectImport.Text")))
            {
                return;
            }

            IsBusy = true;
            BusyText = "Rejecting selected record(s)...";
            var results = new AbsenceImportResults();

            try
            {
                await Task.Run(async () => {
                    var absenceController = Api.GetController<IImportAbsenceController>();
                    var cachedAbsences = selectedVisibleAbsences.Select(e => e.CacheEmployeeAbsence).ToList();
                    // Marks the selected cached records as Ignored in the service; the ids
                    // returned are the ones the service accepted.
                    var updateResult = await absenceController.UpdateAbsenceStatusInServiceAsync(UIParameters.AuthenticationToken, cachedAbsences, Absence.Application.Types.EmployeeAbsenceStatus.Ignored);

                    var updatedIds = updateResult.Data.Select(a => a.Id);

                    // Splits the selection by whether its cache id is among the updated ids; for
                    // example, 4 selected with 3 returned gives 3 rejected and 1 failed.
                    results.ServiceNotUpdated = selectedVisibleAbsences.Where(ca => !updatedIds.Contains(ca.CacheEmployeeAbsence.Id)).ToList();
                    results.ServiceUpdated = selectedVisibleAbsences.Where(ca => updatedIds.Contains(ca.CacheEmployeeAbsence.Id)).ToList();

                    // Only records whose status the service accepted are deleted from the cache;
                    // the others stay listed so they can be retried.
                    var deletionResult = await absenceController.DeleteAbsencesFromCacheAsync(updateResult.Data);
                    var absenceIdsToDelete = deletionResult.Data.Select(a => a.Id);
                    // Removes from the list only the records the cache deletion confirmed.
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
                // Runs even when the background work throws, so the busy overlay is cleared and
                // listeners hear ImportCompletedEvent; the exception then leaves this method
                // before the results dialog.
                await SafeInvokeAsync(() =>
                 {
                     IsBusy = false;
                 });

                _eventAggregator.GetEvent<ImportCompletedEvent>().Publish();
            }

            DisplayRejectStatus(results);

            // After removal the invalid-record text and counts are recomputed from the remaining
            // records.
            await SafeInvokeAsync(() =>
            {
                RaisePropertyChanged(nameof(AnyInvalidRecords));
                RaisePropertyChanged(nameof(InvalidRecordsText));

                UpdateSelectionCount();
            });
        }

        /// <summary>
        /// Returns at once; the fetch runs in the dialog callback after the user confirms the
        /// filter dialog.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private Task OnGetData(object obj)
        {
            var parameters = new Params
            {
                Size = DialogSize.AboveLarge,
                Type = DialogType.Information
            };

            var dialogParams = new DialogParameters
            {
                { "Parameters", parameters }
            };
            _dialogService.ShowDialog("AdditionalAbsencesFilterView", dialogParams, async r =>
            {
                // Any result other than OK leaves the list and cache untouched.
                if (r.Result == ButtonResult.OK)
                {
                    List<Absence.Application.Types.EmployeeAbsenceStatus> statuses;
                    // A missing key leaves the list null and the dates at DateTime's default
                    // value, and those are passed to the service as they are.
                    r.Parameters.TryGetValue("AbsenceStatuses", out statuses);

                    DateTime createdStartDate;
                    r.Parameters.TryGetValue("CreatedStartDate", out createdStartDate);

                    DateTime createdEndDate;
                    r.Parameters.TryGetValue("CreatedEndDate", out createdEndDate);

                    try
                    {
                        BusyText = "Retrieving Absence Notifications...";
                        IsBusy = true;

                        // Fetches absences matching the chosen statuses and creation date range
                        // from the service and stores them in the cache.
                        await Api.GetController<IImportAbsenceController>()
                                 .GetAndCacheEmployeeAbsencesFromServiceAsync(UIParameters.AuthenticationToken, statuses, createdStartDate, createdEndDate);

                        // Recorded so LandingView learns on close that the cache contents were
                        // replaced.
                        _hasAbsencesOverriddenTheCache = true;
                        await SafeInvokeAsync(() =>
                        {
                            // Reloads the list from the cache and rebuilds the view so the fetched
                            // records appear.
                            CreateAbsences();
                            CreateQueryableAbsenceCollection();
                            RaisePropertyChanged(nameof(IsValid));
                        });
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        await SafeInvokeAsync(() =>
                        {
                            IsBusy = false;
                        });
                    }
                }
            }, Application.Current.MainWindow);

            return Task.CompletedTask;
        }

        /// <summary>
        /// Imports the selected records into payroll, then updates their status in the service and
        /// clears them from the cache.
        /// </summary>
        [ExcludeFromCodeCoverage]
        private async Task OnImport(object obj)
        {
            // Selection is taken from Absences, not the view, so selected records hidden by the
            // filter are included.
            var selectedAbsences = Absences.Where(e => e.IsSelected).ToList();
            // Quietly stops if any selected record cannot be imported, before the confirmation
            // dialog appears.
            if (selectedAbsences.Any(e => !e.CanImport))
            {
                return;
            }

            var numberOfAbsences = selectedAbsences.Count;
            var recordString = numberOfAbsences > 1 ? "absences" : "absence";

            if (!_confirmationDialog.ShowConfirmationDialog(
                ResourceHelper.GetString("Import.AcceptImport.Title"),
                $"{ResourceHelper.GetString("Import.AcceptImport.Introduction")} {numberOfAbsences} {recordString}",
                ResourceHelper.GetString("Import.AcceptImport.Text")))
            {
                return;
            }

            IsBusy = true;
            BusyText = "Importing selected record(s)...";

            var results = new AbsenceImportResults();
            try
            {
                await Task.Run(async () =>
                {
                    // Import to Payroll
                    var absenceController = Api.GetController<IImportAbsenceController>();
                    
                    var cachedAbsences = selectedAbsences.Select(e => e.CacheEmployeeAbsence).ToList();

                    // Records whose ids the import does not return are reported as failed and are
                    // neither updated in the service nor removed.
                    var importResult = await absenceController.ImportAbsencesToPayrollAsync(cachedAbsences);
                    var importedIds = importResult.Data.Select(a => a.Id);

                    results.FailedToImport = selectedAbsences.Where(ca => !importedIds.Contains(ca.CacheEmployeeAbsence.Id)).ToList();

                    var successfullyImported = selectedAbsences.Where(ca => importedIds.Contains(ca.CacheEmployeeAbsence.Id)).ToList();

                    // Update service
                    var updateResult = await absenceController.UpdateAbsenceStatusInServiceAsync(UIParameters.AuthenticationToken, importResult.Data, Absence.Application.Types.EmployeeAbsenceStatus.RetrievedSuccessfully);

                    var updatedIds = updateResult.Data.Select(a => a.Id);

                    // Splits the imported records by service update: updated ones are removed
                    // below, the rest are listed as imported without a service update.
                    results.ServiceNotUpdated = successfullyImported.Where(ca => !updatedIds.Contains(ca.CacheEmployeeAbsence.Id)).ToList();
                    results.ServiceUpdated = successfullyImported.Where(ca => updatedIds.Contains(ca.CacheEmployeeAbsence.Id)).ToList();

                    // Cache deletion is limited to records whose service status was updated, so an
                    // import the service did not record stays in the list.
                    var deletionResult = await absenceController.DeleteAbsencesFromCacheAsync(updateResult.Data);
                    var absenceIdsToDelete = deletionResult.Data.Select(a => a.Id);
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
                // Clears the busy flag and publishes ImportCompletedEvent even when a step above
                // throws; the exception then skips the results dialog.
                await SafeInvokeAsync(() =>
                {
                    IsBusy = false;
                });
                _eventAggregator.GetEvent<ImportCompletedEvent>().Publish();
            }

            DisplayImportStatus(results);

            // Refreshes the invalid-record flag and counts from the records that remain after
            // removal.
            await SafeInvokeAsync(() =>
            {
                RaisePropertyChanged(nameof(AnyInvalidRecords));

                UpdateSelectionCount();
            });
        }

        /// <summary>
        /// Shows the three import outcomes in ImportAbsenceResultsView; nothing is done when that
        /// dialog closes.
        /// </summary>
        private void DisplayImportStatus(IAbsenceImportResults results)
        {
            var parameters = new Params
            {
                Size = DialogSize.Jumbo,
                Type = DialogType.Information
            };

            // Each list goes under its own key: updated in service, imported without a service
            // update, and failed to import.
            var dialogParams = new DialogParameters
            {
                { "Imported", results.ServiceUpdated },
                { "ImportedNoUpdate", results.ServiceNotUpdated },
                { "ImportFailed", results.FailedToImport },
                { "Parameters", parameters }
            };

            _dialogService.ShowDialog("ImportAbsenceResultsView", dialogParams, r =>
            {
            }, Application.Current.MainWindow);
        }
        
        /// <summary>
        /// Reuses the results view with rejection keys: rejected records and those the service did
        /// not update.
        /// </summary>
        private void DisplayRejectStatus(IAbsenceImportResults results)
        {
            var parameters = new Params
            {
                Size = DialogSize.Jumbo,
                Type = DialogType.Information
            };

            var dialogParams = new DialogParameters
            {
                { "Rejected", results.ServiceUpdated },
                { "RejectionFailed", results.ServiceNotUpdated },
                { "Parameters", parameters }
            };

            _dialogService.ShowDialog("ImportAbsenceResultsView", dialogParams, r =>
            {
            }, Application.Current.MainWindow);
        }

        private void OnPrint(object obj)
        {
            OnPrintInternal(obj);
        }

        /// <summary>
        /// Exports the grid to PDF for a viewer dialog and passes CSV and Excel exports as tasks;
        /// any failure during export is swallowed.
        /// </summary>
        private void OnPrintInternal(object obj)
        {
            try
            {
                // Requires the argument to be the import view with a grid; anything else does
                // nothing.
                if (obj is ImportAbsenceView view && view.AbsenceGrid is var grid && grid != null)
                {
                    var parameters = new Params
                    {
                        Size = DialogSize.Large,
                        Type = DialogType.Information
                    };
                    using (var stream = new MemoryStream())
                    {
                        var fixedDocumentProvider = new PdfFormatProvider();

                        ((GridViewDataControl)grid).ElementExportingToDocument += Grid_ElementExportingToDocument;

                        // Both exports use the same rows from GetPrintableAbsences; PDF fits
                        // column widths, while Excel adds column footers.
                        var exportOptions_PDF = new GridViewDocumentExportOptions
                        {
                            Items = GetPrintableAbsences(),
                            AutoFitColumnsWidth = true,
                            ShowColumnHeaders = true,
                            ShowGroupFooters = true
                        };

                        var exportOptions_Excel = new GridViewDocumentExportOptions
                        {
                            Items = GetPrintableAbsences(),
                            ShowColumnFooters = true,
                            ShowColumnHeaders = true,
                            ShowGroupFooters = true
                        };

                        // Columns without a data binding carry no record data and are left out of
                        // both exports.
                        foreach (var column in grid.Columns.OfType<GridViewDataColumn>().Where(x => x.DataMemberBinding == null))
                        {
                            exportOptions_PDF.ExcludedColumns.Add(column);
                            exportOptions_Excel.ExcludedColumns.Add(column);
                        }
                        var doc = grid.ExportToRadFixedDocument(exportOptions_PDF);

                        fixedDocumentProvider.Export(doc, stream);
                        // Rewinds the PDF stream so the viewer reads it from the start.
                        stream.Position = 0;

                        // Created but not started; the dialog receives it as it is, so the CSV is
                        // only built if the task is run.
                        var toCsvTask = new Task<string>(() =>
                        {
                            try
                            {
                                // Excluded columns are hidden while the CSV is built and made
                                // visible again in finally, even if building it throws.
                                foreach (var column in exportOptions_Excel.ExcludedColumns)
                                {
                                    column.IsVisible = false;
                                }

                                var csv = grid.ToCsv(GetPrintableAbsences(), true, false);
                                return csv;
                            }
                            finally
                            {
                                foreach (var column in exportOptions_Excel.ExcludedColumns)
                                {
                                    column.IsVisible = true;
                                }
                            }
                        });

                        // Also unstarted; the Excel file is written into a new memory stream that
                        // the dialog callback disposes once the task has completed.
                        var toExcelTask = new Task<Stream>(() =>
                        {
                            var excelStream = new MemoryStream();
                            grid.ExportToXlsx(excelStream, exportOptions_Excel);
                            return excelStream;
                        });

                        var dialogParams = new DialogParameters
                        {
                            { "Source", stream },
                            { "Csv", toCsvTask },
                            { "Excel", toExcelTask },
                            { "DialogTitle", string.Empty },
                            { "Parameters", parameters }
                        };

                        // The using block disposes the PDF stream when ShowDialog returns.
                        _dialogService.ShowDialog("PdfViewerView", dialogParams, r =>
                        {
                            // Only completed tasks are disposed, since disposing a task that has
                            // not completed throws.
                            if (toCsvTask.IsCompleted)
                                toCsvTask.Dispose();

                            if (toExcelTask.IsCompleted)
                            {
                                toExcelTask.Result.Dispose();
                                toExcelTask.Dispose();
                            }

                            ((GridViewDataControl)grid).ElementExportingToDocument -= Grid_ElementExportingToDocument;
                        });
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void Grid_ElementExportingToDocument(object sender, GridViewElementExportingToDocumentEventArgs e)
        {
            // Only cells and cell text get the style; headers and other elements keep their
            // default look.
            if (e.Element == ExportElement.Cell || e.Element == ExportElement.CellText)
            {
                if (e.VisualParameters is GridViewDocumentVisualExportParameters parameters)
                    parameters.Style = CellStyle.Value;
            }
        }

        /// <summary>
        /// Raised by the listener for IsSelected changes; recounts the selection and refreshes the
        /// select-all box.
        /// </summary>
        private void OnAbsenceChanged(object sender, PropertyChangedEventArgs args)
        {
            UpdateSelectionCount();
            RaisePropertyChanged(nameof(AreAllSelected));
        }

        /// <summary>
        /// 1 shows only records that cannot be imported, 2 only records that can, and any other
        /// value, such as 0, clears the filter.
        /// </summary>
        private void FilterGridBy(int value)
        {
            Qcv.FilterDescriptors.Clear();

            switch (value)
            {
                case 1:
                    Qcv.FilterDescriptors.Add(new FilterDescriptor(nameof(ImportAbsenceWrapper.CanImport), FilterOperator.IsEqualTo, false));
                    break;
                case 2:
                    Qcv.FilterDescriptors.Add(new FilterDescriptor(nameof(ImportAbsenceWrapper.CanImport), FilterOperator.IsEqualTo, true));
                    break;
            }

            // Selection and invalid-record bindings are refreshed after the filter changes,
            // because they depend on which rows the view shows.
            RaisePropertyChanged(nameof(AreAllSelected));
            RaisePropertyChanged(nameof(InvalidRecordsText));
            RaisePropertyChanged(nameof(AnyInvalidRecords));
            UpdateSelectionCount();
            Qcv.FilterDescriptors.ResumeNotifications();
        }

        /// <summary>
        /// With every visible row selected the whole view is exported; otherwise only the selected
        /// rows are, so an empty view or no selection yields no rows.
        /// </summary>
        private IEnumerable<ImportAbsenceWrapper> GetPrintableAbsences()
        {
            if (!AreAllSelected)
            {
                // Returns a lazy query, so each export enumerates the view and selection as they
                // are at that moment.
                return Qcv.OfType<ImportAbsenceWrapper>().Where(x => x.IsSelected);
            }
            else
            {
                return Qcv.OfType<ImportAbsenceWrapper>();
            }
        }

        private void OnUrlNavigate(object o)
        {
            // Opens the help address built by ReadMoreHyperlink through Process.Start.
            Process.Start(ReadMoreHyperlink);
        }
    }
}
