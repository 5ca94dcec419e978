/*
 * Loads, for the employee references passed in on navigation, the current payslip summaries of
 * employees registered for online documents, plus the payslip layouts, and defaults the layout to
 * the first one. On Upload it signs in, looks up the portal URL and copies the screen's choices
 * and token into the shared publish service. Then, if EmailHelper reports any entries for the
 * payslips' references, it navigates to email resolution; otherwise it publishes here, reporting
 * progress into LoadingMessage. IsBusy wraps both the load and the upload and, with Payslips,
 * decides whether Upload is enabled.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Prism.Commands;
using Prism.Regions;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.Employees.HR.Presentation;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Employees.HR.Helpers;
using QuaviTia.Payroll.UI.Employees.HR.Interfaces;
using QuaviTia.Payroll.UI.Employees.HR.Model;
using QuaviTia.Payroll.UI.Employees.HR.SharedServices;
using QuaviTia.Payroll.UI.Employees.HR.Views;
using QuaviTia.Payroll.UI.Employees.HR.Wrappers;
using QuaviTia.Payroll.UI.SolviVan.Interfaces;
using Telerik.Windows.Data;

namespace QuaviTia.Payroll.UI.Employees.HR.ViewModels
{
    /// <summary>
    /// Uploads the current period's payslips of the given employees who receive online documents
    /// to the HR portal, published at once or on a chosen date, in the chosen payslip layout. The
    /// user signs in on Upload; when employees share an email address the user resolves that first
    /// (the email resolution screen publishes), otherwise the payslips are published here, through
    /// the publishing service both screens share.
    /// </summary>
    public class UploadCurrentPayslipsViewModel : BaseUploadViewModel, INavigationAware
    {
        private readonly ISolviVanHelper _solviVanHelper;
        private readonly IPayslipPublishService _payslipPublishService;
        /// <summary>
        /// Starts as an empty list, so the email check in OnUpload always has a list even if the
        /// load never assigned one.
        /// </summary>
        private List<ManageEmployeesWrapper> _registeredEmployees = new List<ManageEmployeesWrapper>();
        private ObservableCollection<PayslipsSummaryWrapper> _payslips;
        private ICollection<KeyValuePair<string, string>> _reportLayouts;
        private string _reportLayoutPath;
        private bool _isPublishImmediatelySelected = true;
        private DateTime _selectedPublishDate = DateTime.Today;
        private bool _isBusy;
        private string _loadingMessage;

        public UploadCurrentPayslipsViewModel(SageDialogService dialogService, UploadErrorService uploadErrorService, IPayrollApi api,
            ISolviVanHelper solviVanHelper, IPayslipPublishService payslipPublishService) : base(dialogService, uploadErrorService)
        {
            Api = api;
            _solviVanHelper = solviVanHelper;
            _payslipPublishService = payslipPublishService;
            // The CanExecute predicate ignores the window and reads CanUpload, so the Payslips and
            // IsBusy setters must call RaiseCanExecuteChanged whenever CanUpload may change.
            UploadCommand = new DelegateCommand<Window>(OnUpload, _ => CanUpload);
            CancelCommand = new DelegateCommand<Window>(CloseWindow);
        }

        protected override string UploadDocumentType => "CurrentPayslips";

        public DelegateCommand<Window> UploadCommand { get; }

        public DelegateCommand<Window> CancelCommand { get; }

        /// <summary>The payslips that are uploaded: those of the employees registered for online documents.</summary>
        public ObservableCollection<PayslipsSummaryWrapper> Payslips
        {
            get => _payslips;
            private set
            {
                if (SetProperty(ref _payslips, value))
                {
                    // A new view is built over each new collection, so Qcv always wraps the rows
                    // currently in Payslips.
                    Qcv = new QueryableCollectionView(value);
                    RaisePropertyChanged(nameof(CanUpload));
                    UploadCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>The payslip layouts by name, each with its report file.</summary>
        public ICollection<KeyValuePair<string, string>> ReportLayouts
        {
            get => _reportLayouts;
            private set => SetProperty(ref _reportLayouts, value);
        }

        public string ReportLayoutPath
        {
            get => _reportLayoutPath;
            set => SetProperty(ref _reportLayoutPath, value);
        }

        public bool IsPublishImmediatelySelected
        {
            get => _isPublishImmediatelySelected;
            set => SetProperty(ref _isPublishImmediatelySelected, value);
        }

        public DateTime SelectedPublishDate
        {
            get => _selectedPublishDate;
            set => SetProperty(ref _selectedPublishDate, value);
        }

        public bool IsBusy
        {
            get => _isBusy;
            private set
            {
                if (SetProperty(ref _isBusy, value))
                {
                    RaisePropertyChanged(nameof(CanUpload));
                    UploadCommand.RaiseCanExecuteChanged();
                }
            }
        }

        public string LoadingMessage
        {
            get => _loadingMessage;
            private set => SetProperty(ref _loadingMessage, value);
        }

        /// <summary>
        /// Upload is disabled before the first load, while Payslips is null, and when the load
        /// finds no registered payslips, e.g. 0 rows gives false even when not busy.
        /// </summary>
        public bool CanUpload => !IsBusy && Payslips != null && Payslips.Any();

        internal IPayrollApi Api { get; }

        /// <summary>The load started by the last navigation to the screen.</summary>
        public Task NavigationTask { get; private set; } = Task.CompletedTask;

        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            NavigationContext = navigationContext;
            // Only the first navigation parameter is checked; if it has another type, UIParameters
            // keeps its earlier value.
            if (navigationContext.Parameters.FirstOrDefault().Value is IExportDocumentsUIParameters parameters)
            {
                UIParameters = parameters;
            }

            // Stored rather than awaited because this method returns void, so an exception thrown
            // during the load is held in NavigationTask.
            NavigationTask = LoadAsync();
        }

        private async Task LoadAsync()
        {
            await SafeInvokeAsync(() =>
            {
                // Busy is raised before any service call, which disables Upload for the whole
                // load.
                IsBusy = true;
                LoadingMessage = ResourceHelper.GetString("HR.UploadCurrentPayslips.LoadingUI");
            });

            try
            {
                var exportController = Api.GetController<IExportDocumentsController>();
                var employees = await exportController.GetEmployeesToManageForOnlineDocumentsAsync();
                // A null response or null Data counts as no employees, and unregistered employees
                // are dropped.
                _registeredEmployees = (employees?.Data ?? new List<EmployeeToManageForOnlineDocumentsDTO>())
                    .Where(dto => dto.RegisteredForOnlineDocuments)
                    .Select(dto => new ManageEmployeesWrapper(dto))
                    .ToList();

                // The notice is shown, but loading still goes on to fetch the summaries and
                // layouts.
                if (!_registeredEmployees.Any())
                {
                    await NoEmployeesRegisteredForOnlineDocuments(ResourceHelper.GetString("HR.UploadCurrentPayslips.NoPayslipsMain"),
                        ResourceHelper.GetString("HR.UploadCurrentPayslips.NoPayslipsSub"),
                        typeof(UploadCurrentPayslipsView));
                }

                // UIParameters must have been set by a navigation before this point. The summaries
                // are filtered again by their own registration flag below.
                var summaries = await exportController.GetPayslipsSummariesAsync(UIParameters.EmployeeReferences);
                var layouts = await exportController.GetPayslipReportsAsync(false);

                await SafeInvokeAsync(() =>
                {
                    Payslips = new ObservableCollection<PayslipsSummaryWrapper>((summaries?.Data ?? new List<PayslipsSummaryDTO>())
                        .Where(dto => dto.RegisteredForOnlineDocuments)
                        .Select(dto => new PayslipsSummaryWrapper(dto)));
                    // Both a null response and null Data give an empty layout list rather than
                    // null.
                    ReportLayouts = layouts?.Data?.Reports ?? new List<KeyValuePair<string, string>>();
                    // Selects the first layout's report file, or null when there are no layouts.
                    ReportLayoutPath = ReportLayouts.Select(r => r.Value).FirstOrDefault();
                });
            }
            finally
            {
                // Runs even when a service call throws, so the screen never stays busy; the
                // exception still ends up in NavigationTask.
                await SafeInvokeAsync(() =>
                {
                    IsBusy = false;
                    LoadingMessage = string.Empty;
                });
            }
        }

        private async void OnUpload(Window owner)
        {
            try
            {
                // Setting IsBusy re-evaluates the command, so further clicks are refused until the
                // finally block clears it.
                await SafeInvokeAsync(() => IsBusy = true);

                var signIn = await _solviVanHelper.GenerateToken(false, false);
                if (signIn == null || signIn.Status != SolviVanStatus.Success)
                {
                    // A null response and a failed status both show this dialog. The fallback
                    // title covers a null response, and the return still runs the finally block.
                    ShowErrorDialog(owner, signIn?.MessageTitle ?? "The sign-in failed.", signIn?.AdditionalInfo);
                    return;
                }

                var portalUrl = await Api.GetController<IExportDocumentsController>().GetHREmployerPortalURLAsync(signIn.Token);
                // A failed URL lookup does not stop the upload; the URL becomes empty instead.
                SageHrPortalUrl = portalUrl.Succeeded ? portalUrl.Data : string.Empty;

                // Every field is filled before the branch below because both the email resolution
                // screen and the direct publish read this shared service. The whole Payslips
                // collection is passed.
                _payslipPublishService.Employees = Payslips;
                _payslipPublishService.IsPublishImmediatelySelected = IsPublishImmediatelySelected;
                _payslipPublishService.SelectedPublishDate = SelectedPublishDate;
                _payslipPublishService.ReportLayoutPath = ReportLayoutPath;
                _payslipPublishService.SageHrPortalUrl = SageHrPortalUrl;
                _payslipPublishService.Token = signIn.Token;

                // The payslips' references are matched against the registered employees to find
                // email addresses that need resolving.
                var references = Payslips.Select(p => p.Reference).ToList();
                if (EmailHelper.GetEmailResolutionInfos(_registeredEmployees, references).Any())
                {
                    // The token travels inside a new authenticated parameters object, with every
                    // other field copied from UIParameters, together with the payslip references.
                    var parameters = new NavigationParameters
                    {
                        {
                            "UIParameters", new ExportDocumentsAuthenticatedUIParameters(UIParameters.EmployeeReferences, UIParameters.PayrollUserId,
                                UIParameters.TaxYearEnd, UIParameters.ProcessDate, UIParameters.PayrollVersion, signIn.Token, UIParameters.ApiParameters)
                        },
                        { "EmployeeReferences", references }
                    };
                    // With no NavigationContext, which happens only if OnNavigatedTo never ran,
                    // nothing navigates, but the method still returns without publishing.
                    NavigationContext?.NavigationService.RequestNavigate("EmailResolutionView", parameters);
                    return;
                }

                // Progress<T> posts each report to the synchronization context captured when it is
                // created, so messages reach LoadingMessage on that context.
                var progress = new Progress<string>(message => LoadingMessage = message);
                // The window closes only when the service invokes the callback, so the service
                // decides when it closes.
                await _payslipPublishService.PublishPayslipsAsync(progress, owner, () => CloseWindow(owner));
            }
            finally
            {
                // Clears busy on every path, including the failed sign-in and navigation returns
                // above.
                await SafeInvokeAsync(() => IsBusy = false);
            }
        }
    }
}
