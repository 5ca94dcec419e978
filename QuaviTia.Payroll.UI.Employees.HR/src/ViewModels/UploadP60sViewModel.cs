/*
 * Drives the upload of online P60s for a chosen set of employees and a printable summary of that
 * choice. On navigation it shows a busy state, clears the import cache, loads the employees and
 * their P60 summaries, and then looks up an HR portal URL using a cloud login token. The wrapped
 * summaries feed a Telerik QueryableCollectionView. A single dropdown choice, built from pay
 * frequency, department and cost centre groups, becomes one filter descriptor on that view. Row
 * selection changes are relayed as property changes for the count, the button text and the upload
 * gate. Upload gets a token, updates company details, uploads the selected employees' data and
 * then their P60s, and reports success, a warning or an error through dialogs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using Prism.Commands;
using Prism.Regions;
using Prism.Services.Dialogs;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Presentation;
using QuaviTia.Payroll.UI.Employees.HR.SharedServices;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Common.Enums;
using QuaviTia.Payroll.UI.Common.Helpers;
using QuaviTia.Payroll.UI.Common.ViewModels;
using QuaviTia.Payroll.UI.Employees.HR.Interfaces;
using QuaviTia.Payroll.UI.Employees.HR.Views;
using QuaviTia.Payroll.UI.Employees.HR.Wrappers;
using QuaviTia.Payroll.UI.SolviVan.Interfaces;
using Telerik.Windows.Data;

namespace QuaviTia.Payroll.UI.Employees.HR.ViewModels
{
    public class UploadP60sViewModel : BaseUploadViewModel, INavigationAware
    {
        #region Fields

        private readonly ISolviVanHelper _solviVanHelper;
        private readonly ILaunchUrlInBrowserHelper _launchUrlHelper;

        /// <summary>
        /// Listens for IsSelected changes on the wrappers in P60Summaries and forwards them to
        /// OnSelectionChanged. A new listener is created each time the collection view is rebuilt.
        /// </summary>
        private OcPropertyChangedListener<P60sSummaryWrapper> _selectionChanged;
        private ObservableCollection<P60sSummaryWrapper> _p60Summaries;
        /// <summary>
        /// Cache of dropdown items. Null means P60Filters rebuilds the list from the current
        /// summaries on its next read.
        /// </summary>
        private ObservableCollection<EmployeeFilterItem> _p60filters;

        private bool _isBusy;
        private string _loadingMessage;

        private EmployeeFilterItem _selectedFilterType;

        #endregion

        #region Properties

        /// <summary>
        /// Key that the base upload class uses to identify which kind of document this view
        /// uploads.
        /// </summary>
        protected override string UploadDocumentType => "OnlineP60s";

        public ObservableCollection<P60sSummaryWrapper> P60Summaries
        {
            get
            {
                return _p60Summaries;
            }
            set
            {
                // The order matters here. The filter cache is cleared and announced first, so
                // P60Filters is rebuilt from the new summaries. Then the first item is selected,
                // and only after that is the view rebuilt and filtered. If Qcv is still null when
                // the selection changes, the ApplyFilterToQcv call made by SelectedFilterType
                // returns early, which is why ApplyFilterToQcv runs again once the new view
                // exists.
                if (SetProperty(ref _p60Summaries, value))
                {
                    _p60filters = null;
                    RaisePropertyChanged(nameof(P60Filters));

                    // The getter always returns a collection. With null summaries that collection
                    // is empty, so no item is selected and SelectedFilterType keeps its previous
                    // value.
                    if (P60Filters != null && P60Filters.Count > 0)
                    {
                        SelectedFilterType = P60Filters[0];
                    }

                    CreateQueryableEmployeeCollection();
                    ApplyFilterToQcv();
                }
            }
        }

        public ObservableCollection<EmployeeFilterItem> P60Filters
        {
            get
            {
                // Built lazily in a fixed order: the "All" entry first, then one entry per pay
                // frequency ordered by description, then departments, then cost centres, each
                // group ordered by name. For example, five summaries split three and two across
                // two frequencies give "All Employees (5)" followed by two frequency entries
                // showing (3) and (2).
                if (_p60filters == null)
                {
                    var employeeFilterItems = new List<EmployeeFilterItem>();

                    if (P60Summaries != null)
                    {
                        employeeFilterItems.Add(new EmployeeFilterItem("All", $"All Employees ({P60Summaries.Count})"));

                        var frequencyGroups = P60Summaries
                            .GroupBy(x => x.PaymentFrequency)
                            .Select(g => new
                            {
                                Period = g.Key,
                                Name = g.Key.GetDescription(),
                                Count = g.Count()
                            })
                            .OrderBy(x => x.Name);

                        foreach (var group in frequencyGroups)
                        {
                            employeeFilterItems.Add(new EmployeeFilterItem(group.Period.ToString(),
                                $"{group.Name} ({group.Count})", group.Period));
                        }

                        // Rows with a blank or whitespace department get no department entry, so
                        // the counts in this group can add up to less than the "All" count.
                        var departmentGroups = P60Summaries
                            .Where(x => !string.IsNullOrWhiteSpace(x.Department))
                            .GroupBy(x => x.Department)
                            .Select(g => new { Name = g.Key, Count = g.Count() })
                            .OrderBy(x => x.Name);

                        // Add departments
                        foreach (var group in departmentGroups)
                        {
                            employeeFilterItems.Add(new EmployeeFilterItem(group.Name,
                                $"{group.Name} ({group.Count})", group.Name));
                        }

                        var costCentreGroups = P60Summaries
                            .Where(x => !string.IsNullOrWhiteSpace(x.CostCentre))
                            .GroupBy(x => x.CostCentre)
                            .Select(g => new { Name = g.Key, Count = g.Count() })
                            .OrderBy(x => x.Name);

                        foreach (var group in costCentreGroups)
                        {
                            employeeFilterItems.Add(new EmployeeFilterItem(group.Name,
                                $"{group.Name} ({group.Count})", group.Name));
                        }
                    }

                    _p60filters = new ObservableCollection<EmployeeFilterItem>(employeeFilterItems);
                }

                return _p60filters;
            }
        }

        public IEnumerable<P60sSummaryWrapper> FilteredP60Summaries
        {
            // Copies, via ToList, the rows that currently pass every filter on the view, including
            // the search filter. Returns an empty sequence when no view exists.
            get { return Qcv?.OfType<P60sSummaryWrapper>().ToList() ?? Enumerable.Empty<P60sSummaryWrapper>(); }
        }

        /// <summary>
        /// Counts only the selected rows that the view currently shows, so a ticked row hidden by
        /// the dropdown or search filter is not counted.
        /// </summary>
        public int SelectedEmployeeCount =>
            Qcv?.OfType<P60sSummaryWrapper>().Count(e => e.IsSelected) ?? 0;

        public string UploadButtonText => $"Upload ({SelectedEmployeeCount})";

        /// <summary>
        /// Both the selection count and the busy flag gate uploading. IsBusy and the selection
        /// handlers raise this property whenever either input changes.
        /// </summary>
        public bool CanUploadP60s =>
            SelectedEmployeeCount > 0 &&
            !IsBusy;

        public string LoadingMessage
        {
            get => _loadingMessage;
            set => SetProperty(ref _loadingMessage, value);
        }

        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                // CanUploadP60s is raised only when the busy flag actually changes, which keeps
                // the upload gate in step with the loading state.
                if (SetProperty(ref _isBusy, value))
                {
                    RaisePropertyChanged(nameof(CanUploadP60s));
                }
            }
        }

        public EmployeeFilterItem SelectedFilterType
        {
            get => _selectedFilterType;
            set
            {
                if (SetProperty(ref _selectedFilterType, value))
                {
                    ApplyFilterToQcv();
                }
            }
        }

        /// <summary>
        /// A deferred query over the view. Each enumeration re-reads the current filter and
        /// selection, so callers that need a stable set must copy it first.
        /// </summary>
        public IEnumerable<P60sSummaryWrapper> SelectedEmployees => Qcv != null
            ? Qcv.OfType<P60sSummaryWrapper>().Where(e => e.IsSelected)
            : new List<P60sSummaryWrapper>();

        /// <summary>
        /// Set from the portal lookup's joined messages when that lookup fails. Shown as the
        /// subtext when the portal link is then used.
        /// </summary>
        internal string HrPortalErrorMessage { get; private set; }

        internal IPayrollApi Api { get; }

        #endregion

        #region Commands
        public System.Windows.Input.ICommand CancelCommand { get; set; }

        public System.Windows.Input.ICommand UploadCommand { get; set; }

        public System.Windows.Input.ICommand HelpCommand { get; set; }
        public System.Windows.Input.ICommand PrintSummaryCommand { get; set; }
        public System.Windows.Input.ICommand NavigateToHRPortal { get; private set; }
        public System.Windows.Input.ICommand MoreDetailsCommand { get; set; }
        #endregion

        #region Ctor
        /// <summary>
        /// Only the commands are created here. The data is loaded later, in OnNavigatedTo.
        /// </summary>
        public UploadP60sViewModel(SageDialogService dialogService, UploadErrorService uploadErrorService, IPayrollApi api, ISolviVanHelper solviVanHelper,
            ILaunchUrlInBrowserHelper launchUrlHelper) : base(dialogService, uploadErrorService)
        {
            _solviVanHelper = solviVanHelper;
            _launchUrlHelper = launchUrlHelper;
            Api = api;
            IsBusy = false;
            Initialize();
        }

        #endregion

        #region LoadData

        /// <summary>
        /// Even when no employee is registered for online documents, the notice is awaited and the
        /// P60 summaries are still requested and assigned afterwards. Summaries are requested for
        /// UIParameters.EmployeeReferences, with the year argument set to one less than TaxYearEnd.
        /// </summary>
        private async Task LoadEmployees()
        {
            var employees = await Api
                .GetController<IExportDocumentsController>()
                .GetEmployeesToManageForOnlineDocumentsAsync();

            if (employees == null || employees.Data.Count == 0 || !employees.Data.Any(e => e.RegisteredForOnlineDocuments))
            {
                await NoEmployeesRegisteredForOnlineDocuments(ResourceHelper.GetString("HR.UploadOnlineP60s.NoP60Main"),
                    ResourceHelper.GetString("HR.UploadOnlineP60s.NoP60Sub"),
                    typeof(UploadP60sView));
            }

            var p60SummariesCollection = await Api
                .GetController<IExportDocumentsController>()
                .GetP60SummariesAsync(UIParameters.EmployeeReferences, UIParameters.TaxYearEnd - 1);

            // The assignment goes through SafeInvokeAsync because the setter rebuilds the view and
            // raises changes on bound properties.
            await SafeInvokeAsync(() =>
            {
                P60Summaries = new ObservableCollection<P60sSummaryWrapper>(p60SummariesCollection.Data.Select(dto => new P60sSummaryWrapper(dto)));
            });
        }

        /// <summary>
        /// Nothing is built for a null or empty collection, which clears Qcv and leaves all
        /// counts at zero.
        /// </summary>
        internal void CreateQueryableEmployeeCollection()
        {
            if (P60Summaries == null || !P60Summaries.Any())
            {
                Qcv = null;
                // Passes null event args only to make bindings re-read the count, the button text,
                // the selected set and the upload gate after the view is cleared.
                OnSelectionChanged(this, null);
            }
            else
            {
                Qcv = new QueryableCollectionView(P60Summaries);

                // Filtering and refreshing reshape the view. Raising these properties keeps the
                // counts tied to the rows that are now visible.
                Qcv.CollectionChanged += (s, e) =>
                {
                    RaisePropertyChanged(nameof(SelectedEmployeeCount));
                    RaisePropertyChanged(nameof(UploadButtonText));
                    RaisePropertyChanged(nameof(SelectedEmployees));
                    RaisePropertyChanged(nameof(CanUploadP60s));
                };

                // Ticking a row changes IsSelected without reshaping the view, so a per-item
                // property listener is needed as well as the view's CollectionChanged event.
                _selectionChanged = OcPropertyChangedListener.Create<P60sSummaryWrapper>(P60Summaries, nameof(P60sSummaryWrapper.IsSelected));
                _selectionChanged.PropertyChanged += OnSelectionChanged;
            }
        }

        private void OnSelectionChanged(object sender, PropertyChangedEventArgs args)
        {
            RaisePropertyChanged(nameof(SelectedEmployees));
            RaisePropertyChanged(nameof(SelectedEmployeeCount));
            RaisePropertyChanged(nameof(UploadButtonText));
            RaisePropertyChanged(nameof(CanUploadP60s));
        }

        /// <summary>
        /// Requires Qcv to be non-null, which ApplyFilterToQcv checks before calling this. Only
        /// FilterDescriptors on the three dropdown columns are removed, so other descriptors, such
        /// as the search filter, stay in place. The loop walks backwards so that RemoveAt does not
        /// shift indexes it has yet to visit.
        /// </summary>
        internal void RemoveDropdownFilters()
        {
            var dropdownColumns = new[] { "PaymentFrequency", "Department", "CostCentre" };
            for (var i = Qcv.FilterDescriptors.Count - 1; i >= 0; i--)
            {
                var filter = Qcv.FilterDescriptors[i] as FilterDescriptor;

                if (filter != null && dropdownColumns.Contains(filter.Member))
                {
                    Qcv.FilterDescriptors.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Keeps at most one dropdown descriptor on the view at a time by clearing the old ones
        /// before adding the new one.
        /// </summary>
        internal void ApplyFilterToQcv()
        {
            if (Qcv == null)
            {
                return;
            }

            RemoveDropdownFilters();

            var filterItem = SelectedFilterType;

            if (filterItem == null || filterItem.Value == null)
            {
                //If no filter selected (e.g. at startup), still refresh to abide by small search filter
                Qcv.Refresh();
                // The refresh may leave the row count unchanged, so the count and the button text
                // are raised explicitly.
                RaisePropertyChanged(nameof(SelectedEmployeeCount));
                RaisePropertyChanged(nameof(UploadButtonText));
                return;
            }

            // A payment-period value is recognised by its type. Any other value is cast to string
            // and treated as a department if some summary has that department, otherwise as a cost
            // centre if some summary has it. Because department is checked first, a name used as
            // both a department and a cost centre filters by department. A value that matches
            // neither adds no descriptor, so every row passes the dropdown step.
            if (filterItem.Value is EmployeePaymentPeriod paymentFrequency)
            {
                Qcv.FilterDescriptors.Add(new FilterDescriptor(nameof(P60sSummaryWrapper.PaymentFrequency), FilterOperator.IsEqualTo, paymentFrequency));
            }
            else if (P60Summaries.Any(x => x.Department == (string)filterItem.Value))
            {
                Qcv.FilterDescriptors.Add(new FilterDescriptor(nameof(P60sSummaryWrapper.Department), FilterOperator.IsEqualTo, filterItem.Value));
            }
            else if (P60Summaries.Any(x => x.CostCentre == (string)filterItem.Value))
            {
                Qcv.FilterDescriptors.Add(new FilterDescriptor(nameof(P60sSummaryWrapper.CostCentre), FilterOperator.IsEqualTo, filterItem.Value));
            }

            // Refresh re-applies the descriptors. The count and the button text are raised
            // afterwards so they reflect the new set of visible rows.
            Qcv.Refresh();
            RaisePropertyChanged(nameof(SelectedEmployeeCount));
            RaisePropertyChanged(nameof(UploadButtonText));
        }

        #endregion

        #region OnEvents

        /// <summary>
        /// Returns quietly after a failed token because GetCloudIdToken has already shown its own
        /// dialog. On a failed lookup the URL is set to empty, and LaunchSageHrPortal treats that
        /// as the signal to show an error.
        /// </summary>
        private async Task GetHRPortalUrl(Window owner)
        {
            var tokenInfo = await GetCloudIdToken(owner);
            if (tokenInfo.Success == false)
            {
                return;
            }

            await SafeInvokeAsync(() => { LoadingMessage = ResourceHelper.GetString("HR.UploadOnlineP60s.LoadingUI"); });

            var hrPortalResult = await Api.GetController<IExportDocumentsController>()
                .GetHREmployerPortalURLAsync(tokenInfo.Token);

            await SafeInvokeAsync(() =>
            {
                if (hrPortalResult.Succeeded)
                {
                    SageHrPortalUrl = hrPortalResult.Data;
                }
                else
                {
                    SageHrPortalUrl = string.Empty;
                    HrPortalErrorMessage = string.Join(Environment.NewLine, hrPortalResult.Messages);
                }
            });
        }

        /// <summary>
        /// Any empty or null URL leads to the information dialog. That includes the case where the
        /// lookup never ran or the token step failed, and then the subtext is whatever
        /// HrPortalErrorMessage last held. Otherwise the URL is opened through the browser helper,
        /// which is also given the dialog service.
        /// </summary>
        private void LaunchSageHrPortal(Window owner)
        {
            if (string.IsNullOrEmpty(SageHrPortalUrl))
            {
                DialogParameters parameters;

                parameters = new DialogParameters
                {
                    { "Parameters", new Params {
                             Type = DialogType.Information,
                             MainText = ResourceHelper.GetString("HR.UploadOnlineP60s.Successful.PortalError.MainText"),
                             SubText = HrPortalErrorMessage,
                             Size = DialogSize.Custom380,
                             Title = ResourceHelper.GetString("HR.ErrorMessage.Title"),
                             ConfirmButtonText = "OK"
                         }
                    }
                };

                _dialogService.ShowDialog("DialogView", parameters, null, owner);
                return;
            }

            _launchUrlHelper.LaunchUrlInBrowser(owner, _dialogService, SageHrPortalUrl);
        }

        #endregion

        private void Initialize()
        {
            SafeInvokeAsync(() => IsBusy = false);

            // The Cancel, Upload, PrintSummary and portal commands take the owning Window as their
            // parameter, so any dialog they open is parented to that window.
            CancelCommand = new DelegateCommand<Window>(OnCancel, CanCancel);
            UploadCommand = new DelegateCommand<Window>(OnUpload, CanUpload);
            HelpCommand = new DelegateCommand<object>(OnHelp);
            PrintSummaryCommand = new DelegateCommand<Window>((owner) => OnPrintSummary(owner));
            NavigateToHRPortal = new DelegateCommand<Window>((owner) => LaunchSageHrPortal(owner));
            MoreDetailsCommand = new DelegateCommand(OnMoreDetails);
        }

        /// <summary>
        /// The command itself never disables. CanUploadP60s carries the rule based on selection and
        /// the busy flag.
        /// </summary>
        public bool CanUpload(Window obj)
        {
            return true;
        }

        #region Methods - Print Summary Preview

        private void OnPrintSummary(Window owner)
        {
            // Two documents are built from the same data. The RTF copy differs only by an extra
            // blank paragraph after the title line. The dialog receives both.
            var document = CreateP60PrintPreviewDocument();
            var rtfDocument = CreateP60PrintPreviewDocument(true);

            DialogParameters parameters;

            parameters = new DialogParameters
            {
                { "Document", document },
                { "RTFDocument", rtfDocument },
                { "Title", "Upload P60s Preview" },
                { "DocumentName", "Upload P60s Preview" },
                { "Parameters", new Params
                    {
                        Size = DialogSize.Custom960,
                        Type = DialogType.Success
                    }
                },
                {"WebHelpId", ResourceHelper.GetInt("Help.HR.UploadOnlineP60s.WebHelpId")},
                { "SaveButtonVisibility", Visibility.Visible }
            };

            _dialogService.ShowDialog("PrintSummaryDialogView", parameters, null, owner);
        }

        private FlowDocument CreateP60PrintPreviewDocument(bool rtfDocument = false)
        {
            var doc = new FlowDocument
            {
                PagePadding = new Thickness(20),
                FontFamily = new FontFamily("Segoe UI"),
                FontSize = 12
            };

            var p = new Paragraph();
            p.Inlines.Add(new Bold(new Run("Upload P60s")));
            // The timestamp uses local time in the form day/month/year, followed by hours and
            // minutes on a 24-hour clock.
            p.Inlines.Add(new Run("    Created on " + System.DateTime.Now.ToString("dd/MM/yyyy HH:mm")));
            doc.Blocks.Add(p);

            if (rtfDocument)
            {
                doc.Blocks.Add(new Paragraph(new Run("\r\n")));
            }

            // The selected section appears only when at least one visible row is ticked. Hidden
            // selected rows are left out of both sections.
            if (SelectedEmployeeCount > 0)
            {
                doc.Blocks.Add(new Paragraph(new Bold(new Underline(new Run("Employees set to receive an Online P60")))));

                // Create the table for selected employees
                var selectedEmployeesTable = BuildEmployeeTable(SelectedEmployees);
                doc.Blocks.Add(selectedEmployeesTable);
            }

            // Filtered employees not selected
            var notSelectedEmployees = FilteredP60Summaries.Except(SelectedEmployees);

            // Except removes the selected rows from the filtered rows. Both sequences enumerate
            // the same view, so the unselected section covers the visible rows that are not
            // ticked.
            if (notSelectedEmployees.Any())
            {
                doc.Blocks.Add(new Paragraph(new Bold(new Underline(new Run("Employees not set to receive an Online P60")))));

                // Create the table for not-selected employees
                var notSelectedEmployeesTable = BuildEmployeeTable(notSelectedEmployees);
                doc.Blocks.Add(notSelectedEmployeesTable);
            }          

            return doc;
        }

        /// <summary>
        /// Builds one TableRowGroup whose first row is the bold header, followed by one row per
        /// employee. The six columns match the six cells added per row. An empty input gives a
        /// table with only the header.
        /// </summary>
        private Table BuildEmployeeTable(IEnumerable<P60sSummaryWrapper> employees)
        {
            var table = new Table
            {
                CellSpacing = 0,
            };

            // Define columns
            table.Columns.Add(new TableColumn());
            table.Columns.Add(new TableColumn());
            table.Columns.Add(new TableColumn());
            table.Columns.Add(new TableColumn());
            table.Columns.Add(new TableColumn());
            table.Columns.Add(new TableColumn());

            var header = new TableRowGroup();
            var headerRow = new TableRow();

            headerRow.Cells.Add(CreateCell("Reference", true));
            headerRow.Cells.Add(CreateCell("Works No.", true));
            headerRow.Cells.Add(CreateCell("Name", true));
            headerRow.Cells.Add(CreateCell("Pay Frequency", true));
            headerRow.Cells.Add(CreateCell("Department", true));
            headerRow.Cells.Add(CreateCell("Cost Centre", true));

            header.Rows.Add(headerRow);

            foreach (var emp in employees)
            {
                var row = new TableRow();
                row.Cells.Add(CreateCell(emp.Reference.ToString(), false));
                row.Cells.Add(CreateCell(emp.WorksNumber, false));
                row.Cells.Add(CreateCell(emp.Name, false));
                row.Cells.Add(CreateCell(emp.PaymentFrequency.GetDescription(), false));  
                // A null department or cost centre is printed as an empty cell, so every row keeps
                // all six cells and the columns stay aligned.
                row.Cells.Add(CreateCell(emp.Department ?? "", false));
                row.Cells.Add(CreateCell(emp.CostCentre ?? "", false));
                header.Rows.Add(row);
            }

            table.RowGroups.Add(header);

            return table;
        }

        private TableCell CreateCell(string text, bool isHeader)
        {
            // Header cells wrap the run in Bold. Every cell gets the same thin black border and
            // padding, so the header and data rows line up.
            Inline inline;
            if (isHeader)
            {
                inline = new Bold(new Run(text));
            }
            else
            {
                inline = new Run(text);
            }

            return new TableCell(new Paragraph(inline))
            {
                BorderBrush = Brushes.Black,
                BorderThickness = new Thickness(0.5),
                Padding = new Thickness(2)
            };
        }

        #endregion

        #region InteractionRequest / Navigation Aware

        /// <summary>
        /// The UI parameters come from the first navigation parameter, used only if it implements
        /// IExportDocumentsUIParameters. Otherwise the earlier UIParameters stay. Setup then runs
        /// in order: set the busy flag, delete the import cache, load employees, look up the portal
        /// URL. The finally block clears the busy flag and the message whichever step stops the
        /// sequence.
        /// </summary>
        public async void OnNavigatedTo(NavigationContext navigationContext)
        {
            NavigationContext = navigationContext;

            // With a null context or no parameters, the expression yields null, so the pattern
            // fails and UIParameters is left unchanged.
            if (navigationContext?.Parameters.FirstOrDefault().Value is IExportDocumentsUIParameters uiParamters)
            {
                UIParameters = uiParamters;
            }

            try
            {
                await SafeInvokeAsync(() =>
                {
                    IsBusy = true;
                    LoadingMessage = ResourceHelper.GetString("HR.UploadOnlineP60s.LoadingUI");
                });

                await DeleteImportCache(Api);

                await LoadEmployees();

                await SafeInvokeAsync(async () =>
                {
                    // No dialog window exists during navigation, so any login error dialog is
                    // parented to the application's main window.
                    await GetHRPortalUrl(Application.Current.MainWindow);
                });
            }
            finally
            {
                await SafeInvokeAsync(() =>
                {
                    IsBusy = false;
                    LoadingMessage = string.Empty;
                });
            }
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returning true lets Prism reuse this instance whenever this view is navigated to
            // again.
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            // Leave Unimplemented
        }

        #endregion

        public bool CanCancel(Window obj)
        {
            return true;
        }

        private void OnCancel(Window obj)
        {
            CloseWindow(obj);
        }

        #region Upload Process

        /// <summary>
        /// Steps run in order: token, company details, employee data, then P60s. Company details
        /// are sent before the selection is checked. A company-details failure does not stop the
        /// upload; it only turns a successful result into a warning. Employee data must succeed
        /// before P60s are sent, and the P60s use TaxYearEnd with Published status. A failed token
        /// does nothing more, because its dialog has already been shown. The finally block clears
        /// the busy state on every exit, including the early returns.
        /// </summary>
        private async void OnUpload(Window owner)
        {
            try
            {
                IsBusy = true;
                var tokenInfo = await GetCloudIdToken(owner);

                if (tokenInfo.Success)
                {
                    await SafeInvokeAsync(() => { LoadingMessage = ResourceHelper.GetString("HR.UploadOnlineP60s.UpdateCompanyDetails"); });

                    var exportController = Api.GetController<IExportDocumentsController>();
                    var uploadCompanyDetailsResponse =
                        await exportController.UpdateCompanyInformationOnWebServiceAsync(tokenInfo.Token);

                    // The references are copied once from the selected visible rows, so later
                    // changes to the selection or filter do not affect this upload.
                    var employeeReferences =
                        SelectedEmployees?.Select(e => e.Reference)?.ToList() ?? new List<int>();

                    if (employeeReferences.Count == 0)
                    {
                        ShowErrorDialog(owner, ResourceHelper.GetString("HR.UploadOnlineP60s.NoEmployeesSelectedForUpload"), ResourceHelper.GetString("HR.UploadOnlineP60s.SelectEmployeesToUpload"));
                        return;
                    }

                    await SafeInvokeAsync(() => { LoadingMessage = ResourceHelper.GetString("HR.UploadOnlineP60s.UpdateEmployeeDetails"); });

                    var uploadEmployeesDetailsResponse =
                        await exportController.UploadEmployeeDataAsync(employeeReferences, tokenInfo.Token,
                            suppressEmails: false, suppressNotifications: false);

                    if (!uploadEmployeesDetailsResponse.Succeeded)
                    {
                        ShowErrorOnUploadView(owner, uploadEmployeesDetailsResponse.Messages.FirstOrDefault());
                        return;
                    }

                    await SafeInvokeAsync(() => { LoadingMessage = ResourceHelper.GetString("HR.UploadOnlineP60s.UploadingP60s"); });

                    var uploadedP60sResponse =
                        await exportController.UploadP60sAsync(employeeReferences, UIParameters.TaxYearEnd,
                            ExportDocumentPublishStatus.Published, null, tokenInfo.Token, suppressNotifications: false);

                    // If the P60s succeed but the company details failed, a warning is shown and
                    // its callback closes the window. If both succeed, the success dialog is
                    // shown. If the P60 upload fails, the error with its first message is shown
                    // whatever the company result was.
                    if (uploadedP60sResponse.Succeeded && !uploadCompanyDetailsResponse.Succeeded)
                    {
                        GenerateCompanyUploadWarningMessage(uploadCompanyDetailsResponse.Messages.FirstOrDefault(),
                            out var p60WarningMainText,
                            out var p60WarningSubText);

                        ShowWarningOnUploadView(owner, p60WarningMainText, p60WarningSubText,
                            async () =>
                            {
                                await SafeInvokeAsync(() => IsBusy = false);
                                CloseWindow(owner);
                            });
                    }
                    else if (uploadedP60sResponse.Succeeded)
                    {
                        ShowSuccessDialog(owner);
                    }
                    else
                    {
                        ShowErrorOnUploadView(owner, uploadedP60sResponse.Messages.FirstOrDefault());
                    }
                }
            }
            finally
            {
                await SafeInvokeAsync(() =>
                {
                    LoadingMessage = string.Empty;
                    IsBusy = false;
                });
            }
        }

        private void ShowSuccessDialog(Window owner)
        {
            // The portal URL is passed along so the success dialog can offer it. The URL is empty
            // if the lookup failed.
            var dialogParams = new DialogParameters
            {
                {
                    "Parameters", new Params
                    {
                        Size = DialogSize.Standard540,
                        Type = DialogType.Success
                    }
                },
                {
                    "SageHRPortalUrl", SageHrPortalUrl
                }
            };

            _dialogService.ShowDialog(nameof(SuccessfullyUploadedP60sView), dialogParams,
                async result =>
                {
                    // The dialog result is ignored. Whenever the success dialog closes, the busy
                    // state is cleared and the owning window is closed.
                    await SafeInvokeAsync(() => IsBusy = false);
                    CloseWindow(owner);
                },
                owner);
        }
        #endregion

        #region HelpDialog

        private void OnHelp(object obj)
        {
            // Only string parameters are opened as links. Anything else is ignored.
            if (obj is string)
            {
                OnRunHyperlink(obj as string);
            }
        }

        #endregion

        private void OnMoreDetails()
        {
            var helpUrl = ResourceHelper.GetString("Help.OnlineP60s.Details");
            OnRunHyperlink(helpUrl);
        }

        #region GetToken

        /// <summary>
        /// Returns (true, token) only when the helper reports Success. A null response, any other
        /// status, or an exception each shows one information dialog and returns false with an
        /// empty token. For an exception, the subtext prefers the inner exception's message. The
        /// loading text is set directly, and the finally block clears it through SafeInvokeAsync
        /// before any dialog opens.
        /// </summary>
        private async Task<(bool Success, string Token)> GetCloudIdToken(Window owner)
        {
            var errorMainText = string.Empty;
            var errorSubText = string.Empty;
            var success = false;
            var token = string.Empty;

            try
            {
                LoadingMessage = "Logging into SolviVan...";
                var solviVanResponse = await _solviVanHelper.GenerateToken(false, false);

                if (solviVanResponse == null)
                {
                    errorMainText = "Failed to login to SolviVan.";
                    errorSubText = "An unknown error occurred.";
                }
                else
                {
                    if (solviVanResponse.Status != SolviVanStatus.Success)
                    {
                        errorMainText = solviVanResponse.MessageTitle;
                        errorSubText = solviVanResponse.AdditionalInfo;
                    }
                    else
                    {
                        token = solviVanResponse.Token;
                        success = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                errorMainText = "Failed to login to SolviVan.";
                errorSubText = ex?.InnerException?.Message ?? ex.Message;
            }
            finally
            {
                await SafeInvokeAsync(() => LoadingMessage = string.Empty);
            }

            if (!success)
            {
                var dialogParameters = new DialogParameters
                {
                    { "Parameters", new Params
                        {
                            Type = DialogType.Information,
                            MainText = errorMainText,
                            SubText = errorSubText,
                            Size = DialogSize.Custom380,
                            Title = ResourceHelper.GetString("HR.UploadOnlineP60s.Unsuccessful.Title"),
                            SageRedirectId = ResourceHelper.GetString("Help.OnlineP60s.ErrorDetails"),
                            ConfirmButtonText = "OK"
                        }
                    }
                };

                _dialogService.ShowDialog("DialogView", dialogParameters, null, owner);
            }

            return (success, token);
        }

        #endregion
    }
}
