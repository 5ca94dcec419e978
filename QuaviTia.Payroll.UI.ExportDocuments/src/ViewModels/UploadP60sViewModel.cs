/*
 * Drives a screen that loads P60 summaries for the employees in UIParameters, lets the user narrow
 * the list by payment frequency, department or cost centre and tick employees, then uploads
 * company details, employee data and P60s through the export documents controller after a SolviVan
 * token sign-in. OnNavigatedTo clears the import cache and calls LoadEmployees, whose assignment
 * to P60Summaries rebuilds the filter list, picks its first entry, wraps the summaries in the
 * queryable view Qcv and applies the filter. Selection counts, the upload list and the print
 * summary are all read back through Qcv, so only employees visible under the current filter take
 * part. The HR portal URL is fetched once during load and reused by the success dialog and the
 * portal command.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Prism.Commands;
using Prism.Regions;
using Prism.Services.Dialogs;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ExportDocuments.Domain.Enums;
using QuaviTia.Payroll.ExportDocuments.Presentation;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.Enums;
using QuaviTia.Payroll.UI.Common.Helpers;
using QuaviTia.Payroll.UI.Common.ViewModels;
using QuaviTia.Payroll.UI.Employees.HR.SharedServices;
using QuaviTia.Payroll.UI.ExportDocuments.Interfaces;
using QuaviTia.Payroll.UI.ExportDocuments.SharedServices;
using QuaviTia.Payroll.UI.ExportDocuments.ViewModels.Upload;
using QuaviTia.Payroll.UI.ExportDocuments.Views;
using QuaviTia.Payroll.UI.ExportDocuments.Wrappers;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.SolviVan;
using QuaviTia.Payroll.UI.SolviVan.Interfaces;
using Telerik.Windows.Data;

namespace QuaviTia.Payroll.UI.ExportDocuments.ViewModels
{
    public class UploadP60sViewModel : BaseUploadViewModel, INavigationAware
    {
        private readonly ISolviVanHelper _solviVanHelper;

        private readonly ILaunchUrlInBrowserHelper _launchUrlHelper;
        /// <summary>
        /// Watches IsSelected on every wrapper in P60Summaries so that selection ticks, which do
        /// not change the collection itself, still refresh the count, button text and upload
        /// availability.
        /// </summary>
        private OcPropertyChangedListener<P60sSummaryWrapper> _selectionChanged;
        private ObservableCollection<P60sSummaryWrapper> _p60Summaries;
        private ObservableCollection<EmployeeFilterItem> _p60filters;
        /// <summary>
        /// Holds the exact filter items built for cost centres, so ApplyFilterToQcv can tell a cost
        /// centre entry apart from a department entry that carries the same string value; refilled
        /// each time P60Filters is rebuilt.
        /// </summary>
        private readonly List<EmployeeFilterItem> _costCentreFilterItems = new List<EmployeeFilterItem>();
        private bool _isBusy;
        private string _loadingMessage;

        /// <summary>
        /// Joined failure messages from the portal URL request, shown as the sub text when
        /// LaunchSageHrPortal has no URL to open.
        /// </summary>
        internal string HrPortalErrorMessage { get; private set; }

        internal IPayrollApi Api { get; }
        protected override string UploadDocumentType => "OnlineP60s";
        
        public ObservableCollection<P60sSummaryWrapper> P60Summaries
        {
            get => _p60Summaries;
            set
            {
                // Setting a new collection forces the whole dependent chain: the filter list is
                // invalidated and rebuilt, the first filter is selected, and a new Qcv is built.
                // SelectedFilterType is set before Qcv is replaced, so the explicit
                // ApplyFilterToQcv call at the end is what applies the chosen filter to the new
                // view.
                if (SetProperty(ref _p60Summaries, value))
                {
                    _p60filters = null;
                    RaisePropertyChanged(nameof(P60Filters));
                    // Reading P60Filters here rebuilds it, because _p60filters was just cleared.
                    if (P60Filters != null && P60Filters.Count > 0)
                    {
                        SelectedFilterType = P60Filters[0];
                    }
                    // For an empty collection this leaves Qcv as it was, since only a non-empty
                    // collection gets a new view.
                    CreateQueryableEmployeeCollection();
                    ApplyFilterToQcv();
                }
            }
        }

        public ObservableCollection<EmployeeFilterItem> P60Filters
        {
            // Built lazily and cached until P60Summaries changes. Order is All, then payment
            // frequencies sorted by description, then departments and cost centres sorted by name;
            // blank departments and cost centres are left out. For example five summaries, three
            // on one frequency and two on another, give "All Employees (5)" followed by one entry
            // per frequency with counts 3 and 2.
            get
            {
                if (_p60filters == null)
                {
                    var list = new List<EmployeeFilterItem>();
                    _costCentreFilterItems.Clear();

                    // With no summaries the list is empty; with an empty collection it holds only
                    // "All Employees (0)".
                    if (P60Summaries != null)
                    {
                        // All Employees
                        list.Add(new EmployeeFilterItem(
                            "All",
                            $"All Employees ({P60Summaries.Count})",
                            null));

                        // Payment frequencies
                        var frequencyGroups = P60Summaries
                            .GroupBy(x => x.PaymentFrequency)
                            .Select(g => new
                            {
                                Period = g.Key,
                                Name = g.Key.GetDescription(),
                                Count = g.Count()
                            })
                            .OrderBy(x => x.Name)
                            .ToList();

                        foreach (var freq in frequencyGroups)
                        {
                            // The frequency entry carries the EmployeePaymentPeriod value itself,
                            // which ApplyFilterToQcv uses to pick the frequency branch.
                            list.Add(new EmployeeFilterItem($"{freq.Period}", $"{freq.Name} ({freq.Count})", freq.Period));
                        }

                        // Departments
                        var departmentGroups = P60Summaries
                            .Where(x => !string.IsNullOrWhiteSpace(x.Department))
                            .GroupBy(x => x.Department)
                            .Select(g => new { Name = g.Key, Count = g.Count() })
                            .OrderBy(x => x.Name)
                            .ToList();

                        foreach (var dept in departmentGroups)
                        {
                            // Department and cost centre entries carry plain strings, so the same
                            // name can appear as both kinds.
                            list.Add(new EmployeeFilterItem(dept.Name, $"{dept.Name} ({dept.Count})", dept.Name));
                        }

                        // Cost Centres
                        var costCentreGroups = P60Summaries
                            .Where(x => !string.IsNullOrWhiteSpace(x.CostCentre))
                            .GroupBy(x => x.CostCentre)
                            .Select(g => new { Name = g.Key, Count = g.Count() })
                            .OrderBy(x => x.Name)
                            .ToList();

                        foreach (var cc in costCentreGroups)
                        {
                            var ccItem = new EmployeeFilterItem(cc.Name, $"{cc.Name} ({cc.Count})", cc.Name);
                            _costCentreFilterItems.Add(ccItem);
                            list.Add(ccItem);
                        }
                    }

                    _p60filters = new ObservableCollection<EmployeeFilterItem>(list);
                }

                return _p60filters;
            }
        }

        /// <summary>
        /// Enumerates the view rather than P60Summaries, so rows hidden by the current filter are
        /// excluded.
        /// </summary>
        public IEnumerable<P60sSummaryWrapper> FilteredP60Summaries =>
            Qcv?.OfType<P60sSummaryWrapper>().ToList() ?? Enumerable.Empty<P60sSummaryWrapper>();

        /// <summary>
        /// Counts only ticked employees that pass the current filter; a ticked employee hidden by a
        /// filter is not counted.
        /// </summary>
        public int SelectedEmployeeCount =>
            Qcv?.OfType<P60sSummaryWrapper>().Count(e => e.IsSelected) ?? 0;

        public string UploadButtonText => $"Upload ({SelectedEmployeeCount})";

        /// <summary>
        /// Drives the upload button state in the view; the UploadCommand's own CanExecute always
        /// returns true, so OnUpload checks for an empty selection separately.
        /// </summary>
        public bool CanUploadP60s => SelectedEmployeeCount > 0 && IsBusy == false;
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
                // CanUploadP60s depends on IsBusy, so it is raised only when the busy flag really
                // changes.
                if (SetProperty(ref _isBusy, value))
                {
                    RaisePropertyChanged(nameof(CanUploadP60s));
                }
            }
        }

        private EmployeeFilterItem _selectedFilterType;
        public EmployeeFilterItem SelectedFilterType
        {
            get => _selectedFilterType;
            set
            {
                // Runs the filter only when a different item is chosen; re-selecting the same item
                // does nothing.
                if (SetProperty(ref _selectedFilterType, value))
                {
                    ApplyFilterToQcv();
                }
            }
        }

        /// <summary>
        /// Like SelectedEmployeeCount, this reads the filtered view, so it is the list that
        /// OnUpload sends and that the print summary shows as selected.
        /// </summary>
        public IEnumerable<P60sSummaryWrapper> SelectedEmployees =>
            Qcv != null ? Qcv.OfType<P60sSummaryWrapper>().Where(e => e.IsSelected) : new List<P60sSummaryWrapper>();

        public ICommand CancelCommand { get; set; }
        public ICommand UploadCommand { get; set; }
        public ICommand HelpCommand { get; set; }
        public ICommand PrintSummaryCommand { get; set; }
        public ICommand NavigateToHRPortal { get; private set; }
        public ICommand MoreDetailsCommand { get; set; }

        public UploadP60sViewModel(SageDialogService dialogService, UploadErrorService uploadErrorService, IPayrollApi api, ISolviVanHelper solviVanHelper, ILaunchUrlInBrowserHelper launchUrlHelper)
            : base(dialogService, uploadErrorService)
        {
            _solviVanHelper = solviVanHelper;
            _launchUrlHelper = launchUrlHelper;
            Api = api;
            IsBusy = false;
            // Initialize must run after the base constructor so the commands exist before the view
            // binds to them.
            Initialize();
        }

        private async Task LoadEmployees()
        {
            // Load the employees who are registered for online P60s
            var employeesRegisteredForP60sResult =
                await Api.GetController<IExportDocumentsController>()
                    .GetEmployeesToManageForOnlineDocumentsAsync();

            // Treats a null result, an empty list, or a list with nobody registered for online
            // documents as the no-employees case, and awaits the base-class handler with the view
            // type before the P60 summaries are requested.
            if (employeesRegisteredForP60sResult is null
                || employeesRegisteredForP60sResult.Data.Count == 0
                || employeesRegisteredForP60sResult.Data.Any(e => e.RegisteredForOnlineDocuments) == false)
            {
                await NoEmployeesRegisteredForOnlineDocuments(
                    ResourceHelper.GetString("HR.UploadOnlineP60s.NoP60Main"),
                    ResourceHelper.GetString("HR.UploadOnlineP60s.NoP60Sub"),
                    typeof(UploadP60sView));
            }

            // Load the P60s for the employees
            var p60SummariesCollection = await Api.GetController<IExportDocumentsController>()
                .GetP60SummariesAsync(UIParameters.EmployeeReferences, UIParameters.TaxYearEnd - 1);

            await SafeInvokeAsync(() =>
            {
                // The assignment goes through the P60Summaries setter, which rebuilds filters and
                // the view.
                P60Summaries =
                    new ObservableCollection<P60sSummaryWrapper>(
                        p60SummariesCollection.Data.Select(dto => new P60sSummaryWrapper(dto)));
            });
        }

        internal void CreateQueryableEmployeeCollection()
        {
            if (P60Summaries != null && P60Summaries.Any())
            {
                // A new view and a new IsSelected listener are created on each call.
                Qcv = new QueryableCollectionView(P60Summaries);
                // Fires when the view's contents change, for example after Refresh, so the counts
                // and button text follow the filter.
                Qcv.CollectionChanged += (s, e) =>
                {
                    RaisePropertyChanged(nameof(SelectedEmployeeCount));
                    RaisePropertyChanged(nameof(UploadButtonText));
                    RaisePropertyChanged(nameof(SelectedEmployees));
                    RaisePropertyChanged(nameof(CanUploadP60s));
                };
                _selectionChanged = OcPropertyChangedListener.Create<P60sSummaryWrapper>(P60Summaries, nameof(P60sSummaryWrapper.IsSelected));
                _selectionChanged.PropertyChanged += OnSelectionChanged;
            }
        }

        /// <summary>
        /// Raised by the IsSelected listener; refreshes the same four bound properties as the
        /// view's CollectionChanged handler.
        /// </summary>
        private void OnSelectionChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            RaisePropertyChanged(nameof(SelectedEmployees));
            RaisePropertyChanged(nameof(SelectedEmployeeCount));
            RaisePropertyChanged(nameof(UploadButtonText));
            RaisePropertyChanged(nameof(CanUploadP60s));
        }

        internal void RemoveDropdownFilters()
        {
            // Only descriptors on these three members are removed; any other descriptor on Qcv is
            // kept.
            var filtersToRemove = new HashSet<string> { "PaymentFrequency", "Department", "CostCentre" };

            // Walks backwards so RemoveAt does not shift the indices still to be visited.
            for (int i = Qcv.FilterDescriptors.Count - 1; i >= 0; i--)
            {
                if (Qcv.FilterDescriptors[i] is FilterDescriptor filter && filtersToRemove.Contains(filter.Member))
                {
                    Qcv.FilterDescriptors.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Replaces any earlier dropdown filter with the one for SelectedFilterType, then refreshes
        /// the view and the count text. Does nothing until Qcv exists.
        /// </summary>
        internal void ApplyFilterToQcv()
        {
            if (Qcv == null)
            {
                return;
            }

            RemoveDropdownFilters();

            var filterItem = SelectedFilterType;
            // The All entry has a null value, so it just clears the dropdown filters and shows
            // every employee.
            if (filterItem == null || filterItem.Value == null)
            {
                Qcv.Refresh();
                RaisePropertyChanged(nameof(SelectedEmployeeCount));
                RaisePropertyChanged(nameof(UploadButtonText));
                return;
            }

            if (filterItem.Value is EmployeePaymentPeriod paymentType)
            {
                Qcv.FilterDescriptors.Add(new FilterDescriptor(nameof(P60sSummaryWrapper.PaymentFrequency), FilterOperator.IsEqualTo, paymentType));
            }
            else if (!_costCentreFilterItems.Contains(filterItem)
                && P60Summaries.Any(x => x.Department == (string)filterItem.Value))
            {
                Qcv.FilterDescriptors.Add(new FilterDescriptor(nameof(P60sSummaryWrapper.Department), FilterOperator.IsEqualTo, filterItem.Value));
            }
            else if (P60Summaries.Any(x => x.CostCentre == (string)filterItem.Value))
            {
                Qcv.FilterDescriptors.Add(new FilterDescriptor(nameof(P60sSummaryWrapper.CostCentre), FilterOperator.IsEqualTo, filterItem.Value));
            }

            Qcv.Refresh();
            RaisePropertyChanged(nameof(SelectedEmployeeCount));
            RaisePropertyChanged(nameof(UploadButtonText));
        }

        /// <summary>
        /// Needs its own SolviVan token; if sign-in fails it returns after the error dialog and
        /// leaves SageHrPortalUrl unchanged.
        /// </summary>
        private async Task GetHRPortalUrl(Window owner)
        {
            (bool success, string token) = await GetCloudIdToken(owner);
            if (!success) return;

            await SafeInvokeAsync(() => LoadingMessage = ResourceHelper.GetString("HR.UploadOnlineP60s.LoadingUI"));
            
            var hrPortalResult = await Api.GetController<IExportDocumentsController>()
                .GetHREmployerPortalURLAsync(token);

            await SafeInvokeAsync(() =>
            {
                if (hrPortalResult.Succeeded)
                {
                    // Stored for ShowSuccessDialog and LaunchSageHrPortal, so neither needs to
                    // sign in again.
                    SageHrPortalUrl = hrPortalResult.Data;
                }
                else
                {
                    // An empty URL is what LaunchSageHrPortal checks to show HrPortalErrorMessage
                    // instead of opening a browser.
                    SageHrPortalUrl = string.Empty;
                    HrPortalErrorMessage = string.Join(Environment.NewLine, hrPortalResult.Messages);
                }
            });
        }

        private void LaunchSageHrPortal(Window owner)
        {
            // IsNullOrEmpty covers both a failed portal request and a URL that was never set
            // because sign-in failed during load.
            if (string.IsNullOrEmpty(SageHrPortalUrl))
            {
                DialogParameters errorParams = new()
                {
                    { "Parameters", new Params()
                        {
                            Type = DialogType.Error,
                            MainText = ResourceHelper.GetString("HR.UploadOnlineP60s.Successful.PortalError.MainText"),
                            SubText = HrPortalErrorMessage,
                            Size = DialogSize.Medium,
                            Title = ResourceHelper.GetString("HR.ErrorMessage.Title"),
                            ConfirmButtonText = "OK",
                        }
                    },
                };
                
                _dialogService.ShowDialog("DialogView", errorParams, null, owner);
            } 
            else
            {
                _launchUrlHelper.LaunchUrlInBrowser(owner, _dialogService, SageHrPortalUrl);
            }
        }

        private void Initialize()
        {
            // Commands are created here rather than at field declaration; the two Window-typed
            // ones receive the owning window as their command parameter.
            SafeInvokeAsync(() => IsBusy = false);
            CancelCommand = new DelegateCommand<Window>((o) => OnCancel(o), CanCancel);
            UploadCommand = new DelegateCommand<Window>(OnUpload, CanUpload);
            HelpCommand = new DelegateCommand<object>(OnHelp);
            PrintSummaryCommand = new DelegateCommand<Window>(owner => OnPrintSummary(owner));
            NavigateToHRPortal = new DelegateCommand<Window>((Window owner) => LaunchSageHrPortal(owner));
            MoreDetailsCommand = new DelegateCommand(OnMoreDetails);
        }

        public bool CanUpload(Window obj)
        {
            // Always true, so the upload button is not disabled through the command; binding to
            // CanUploadP60s and the empty-selection check in OnUpload take that role.
            return true;
        }

        private void OnPrintSummary(Window owner)
        {
            // Two separate documents are built from the same data, one for on-screen preview and
            // one for RTF saving, because one FlowDocument's blocks cannot be placed in another
            // document.
            var printPreviewDocument = CreateP60PrintPreviewDocument();
            var rtfDocument = CreateP60PrintPreviewDocument(true);

            DialogParameters dialogParams = new()
            {
                { "Document", printPreviewDocument },
                { "RTFDocument", rtfDocument },
                { "Title", "Upload P60s Preview" },
                { "DocumentName", "Upload P60s Preview" },
                { "Parameters",
                    new Params
                    {
                        Size = DialogSize.ExtraLarge,
                        Type = DialogType.OK
                    }
                },
                { "WebHelpId", ResourceHelper.GetInt("Help.HR.UploadOnlineP60s.WebHelpId") },
                { "SaveButtonVisibility", Visibility.Visible }
            };
            
            _dialogService.ShowDialog("PrintSummaryDialogView", dialogParams, null, owner);
        }

        private FlowDocument CreateP60PrintPreviewDocument(bool rtfDocument = false)
        {
            var document = new FlowDocument
            {
                PagePadding = new Thickness(20), FontFamily = new FontFamily("Segoe UI"), FontSize = 12
            };

            var header = new Paragraph();
            header.Inlines.Add(new Bold(new Run("Upload P60s")));
            header.Inlines.Add(new Run("    Created on " + DateTime.Now.ToString("dd/MM/yyyy HH:mm")));
            document.Blocks.Add(header);

            if (rtfDocument)
            {
                // The RTF copy gets an extra line break paragraph after the header.
                document.Blocks.Add(new Paragraph(new Run("\r\n")));
            }

            if (SelectedEmployeeCount > 0)
            {
                document.Blocks.Add(new Paragraph(new Bold(new Underline(new Run("Employees set to receive an Online P60")))));
                var selectedEmployeesTable = BuildEmployeeTable(SelectedEmployees);
                document.Blocks.Add(selectedEmployeesTable);
            }

            // Both sides come from the filtered view, so employees hidden by the current filter
            // appear in neither table.
            var unselectedEmployees = FilteredP60Summaries.Except(SelectedEmployees);
            if (unselectedEmployees.Any())
            {
                document.Blocks.Add(new Paragraph(new Bold(new Underline(new Run("Employees not set to receive an Online P60")))));
                var unselectedEmployeesTable = BuildEmployeeTable(unselectedEmployees);
                document.Blocks.Add(unselectedEmployeesTable);
            }

            return document;
        }

        /// <summary>
        /// Builds a six-column bordered table; the header row and every employee row share one row
        /// group. Null department or cost centre values print as empty cells.
        /// </summary>
        private Table BuildEmployeeTable(IEnumerable<P60sSummaryWrapper> employees)
        {
            // Zero cell spacing lets the half-point borders of neighbouring cells meet.
            var table = new Table { CellSpacing = 0 };

            table.Columns.Add(new TableColumn());
            table.Columns.Add(new TableColumn());
            table.Columns.Add(new TableColumn());
            table.Columns.Add(new TableColumn());
            table.Columns.Add(new TableColumn());
            table.Columns.Add(new TableColumn());

            var headerGroup = new TableRowGroup();
            var headerRow = new TableRow();

            headerRow.Cells.Add(CreateCell("Reference", true));
            headerRow.Cells.Add(CreateCell("Works No.", true));
            headerRow.Cells.Add(CreateCell("Name", true));
            headerRow.Cells.Add(CreateCell("Pay Frequency", true));
            headerRow.Cells.Add(CreateCell("Department", true));
            headerRow.Cells.Add(CreateCell("Cost Centre", true));
            headerGroup.Rows.Add(headerRow);

            foreach (var emp in employees)
            {
                var row = new TableRow();
                row.Cells.Add(CreateCell(emp.Reference.ToString(), false));
                row.Cells.Add(CreateCell(emp.WorksNumber, false));
                row.Cells.Add(CreateCell(emp.Name, false));
                row.Cells.Add(CreateCell(emp.PaymentFrequency.GetDescription(), false));
                row.Cells.Add(CreateCell(emp.Department ?? "", false));
                row.Cells.Add(CreateCell(emp.CostCentre ?? "", false));
                headerGroup.Rows.Add(row);
            }

            table.RowGroups.Add(headerGroup);

            return table;
        }

        private TableCell CreateCell(string text, bool isHeader)
        {
            var content = isHeader ? (Inline)new Bold(new Run(text)) : new Run(text);
            return new TableCell(new Paragraph(content))
            {
                BorderBrush = Brushes.Black,
                BorderThickness = new Thickness(0.5),
                Padding = new Thickness(2)
            };
        }

        /// <summary>
        /// Takes UI parameters from the first navigation parameter if it has the expected type;
        /// otherwise the earlier UIParameters stay in use. The finally block clears the busy state
        /// and message even if loading throws.
        /// </summary>
        public async void OnNavigatedTo(NavigationContext navigationContext)
        {
            NavigationContext = navigationContext;

            if (navigationContext?.Parameters.FirstOrDefault().Value is IExportDocumentsUIParameters uiParams)
            {
                UIParameters = uiParams;
            }
            try
            {
                await SafeInvokeAsync(() =>
                {
                    IsBusy = true;
                    LoadingMessage = ResourceHelper.GetString("HR.UploadOnlineP60s.LoadingUI");
                });

                // The import cache is cleared before employees are loaded.
                await DeleteImportCache(Api);
                await LoadEmployees();

                // The portal URL is fetched during load so that the success dialog and the portal
                // command can use it without signing in again. This means a second SolviVan sign-in
                // happens if the user uploads.
                await SafeInvokeAsync(() => GetHRPortalUrl(Application.Current.MainWindow));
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

        /// <summary>
        /// Returning true lets Prism reuse this instance whenever the view is navigated to.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        public void OnNavigatedFrom(NavigationContext navigationContext) { }

        public bool CanCancel(Window obj)
        {
            return true;
        }

        private void OnCancel(Window obj)
        {
            CloseWindow(obj);
        }
        /// <summary>
        /// Signs in, updates company details, uploads the selected employees' data, then their P60s
        /// for UIParameters.TaxYearEnd as Published. An employee data failure stops before the P60
        /// upload. The finally block clears the busy flag and message on every exit, including
        /// early returns.
        /// </summary>
        private async void OnUpload(Window owner)
        {
            try
            {
                IsBusy = true;
                (bool success, string token) = await GetCloudIdToken(owner);

                if (!success)
                {
                    return;
                }

                await SafeInvokeAsync(() => LoadingMessage = ResourceHelper.GetString("HR.UploadOnlineP60s.UpdateCompanyDetails"));

                IExportDocumentsController exportController = Api.GetController<IExportDocumentsController>();
                // The outcome of the company update is kept and only checked after the P60 upload,
                // so a failure here does not stop the upload.
                var uploadCompanyDetailsResponse = await exportController
                    .UpdateCompanyInformationOnWebServiceAsync(token);

                // Retrieve the selected employees
                var selectedEmployees = SelectedEmployees?.Select(e => e.Reference).ToList() ?? new List<int>();

                // Reached after the company update has already been sent, because the selection is
                // checked only after it.
                if (selectedEmployees.Count == 0)
                {
                    ShowErrorDialog(
                                owner,
                                ResourceHelper.GetString("HR.UploadOnlineP60s.NoEmployeesSelectedForUpload"),
                                ResourceHelper.GetString("HR.UploadOnlineP60s.SelectEmployeesToUpload")
                            );
                    return;
                }

                await SafeInvokeAsync(() => LoadingMessage = ResourceHelper.GetString("HR.UploadOnlineP60s.UpdateEmployeeDetails"));

                // Upload the employees to HR Portal
                var uploadResponse = await exportController
                    .UploadEmployeeDataAsync(selectedEmployees, token, false, false);

                if (!uploadResponse.Succeeded)
                {
                    ShowErrorOnUploadView(owner, uploadResponse.Messages.FirstOrDefault());
                    return;
                }

                await SafeInvokeAsync(() => LoadingMessage = ResourceHelper.GetString("HR.UploadOnlineP60s.UploadingP60s"));
              
                var response = await exportController
                    .UploadP60sAsync(selectedEmployees, UIParameters.TaxYearEnd, ExportDocumentPublishStatus.Published, null, token, false, false);

                // P60s uploaded but company details not: a warning is shown and the window closes
                // once the user acknowledges it.
                if (response.Succeeded && !uploadCompanyDetailsResponse.Succeeded)
                {
                    GenerateCompanyUploadWarningMessage(uploadCompanyDetailsResponse.Messages.FirstOrDefault(),
                        out string warningMessageToDisplay, out string warningMessageSubText);

                    ShowWarningOnUploadView(
                            owner,
                            warningMessageToDisplay,
                            warningMessageSubText,
                            async () =>
                            {
                                await SafeInvokeAsync(() => IsBusy = false);
                                CloseWindow(owner);
                            }
                        );
                    return;
                }

                if (response.Succeeded)
                {
                    ShowSuccessDialog(owner);
                }
                else
                {
                    ShowErrorOnUploadView(owner, response.Messages.FirstOrDefault());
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
        /// <summary>
        /// Passes the portal URL fetched during load to the success dialog; when the dialog closes
        /// the busy flag is cleared and the window closed.
        /// </summary>
        private void ShowSuccessDialog(Window owner)
        {
            DialogParameters parameters = new()
            {
                { "Parameters", new Params { Size = DialogSize.Large, Type = DialogType.OK } },
                { "SageHRPortalUrl", SageHrPortalUrl },
            };
            _dialogService.ShowDialog(
                "SuccessfullyUploadedP60sView",
                parameters,
                async result =>
                {
                    await (SafeInvokeAsync(() => IsBusy = false));

                    CloseWindow(owner);
                },
                owner);
        }

        private void OnHelp(object obj)
        {
            // Only string parameters are treated as links; anything else is ignored.
            if (obj is string)
            {
                OnRunHyperlink(obj as string);
            }
        }

        private void OnMoreDetails()
        {
            var helpLink = ResourceHelper.GetString("Help.OnlineP60s.Details");
            OnRunHyperlink(helpLink);
        }

        /// <summary>
        /// Returns success with the token, or failure with an empty token after showing an error
        /// dialog. A null result gives a fixed error text, a non-succeeded status uses the result's
        /// own title and additional info, and an exception prefers its inner exception's message.
        /// </summary>
        private async Task<(bool success, string token)> GetCloudIdToken(System.Windows.Window owner)
        {
            string errorMainText = string.Empty;
            string errorSubText = string.Empty;
            bool success = false;
            string token = string.Empty;
            try
            {
                LoadingMessage = "Logging into SolviVan...";
                var result = await _solviVanHelper.GenerateToken();
                
                if (result is null)
                {
                    errorMainText = "Failed to login to SolviVan.";
                    errorSubText = "An unknown error occurred.";
                }
                else if (result.Status != SolviVanStatus.Succeeded)
                {
                    errorMainText = result.MessageTitle;
                    errorSubText = result.AdditionalInfo;
                }
                else
                {
                    token = result.Token;
                    success = true;
                }
            }
            catch (Exception ex)
            {
                errorMainText = "Failed to login to SolviVan.";
                errorSubText = ex?.InnerException?.Message ?? ex.Message;
            }
            finally
            {
                // The sign-in message is cleared on every path, before any error dialog appears.
                await SafeInvokeAsync(() => LoadingMessage = string.Empty);
            }

            if(!success)
            {
                DialogParameters errorParams = new()
                    {
                        { "Parameters", new Params()
                            {
                                Type = DialogType.Error,
                                MainText = errorMainText,
                                SubText = errorSubText,
                                Size = DialogSize.Medium,
                                Title = ResourceHelper.GetString("HR.UploadOnlineP60s.Unsuccessful.Title"),
                                SageRedirectId = ResourceHelper.GetString("Help.OnlineP60s.ErrorDetails"),
                                ConfirmButtonText = "OK",
                            }
                        },
                    };
                
                _dialogService.ShowDialog("DialogView", errorParams, null, owner);
            }

            return (success, token);
        }
    }
}
