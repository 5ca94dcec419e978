/*
 * Loads the payslip summaries for the employees named in the navigation parameters and lets the
 * user publish them. Navigation starts the load, which fills Payslips and tells the user when the
 * list is empty. Upload then signs in, copies the screen's choices onto the publish service and
 * runs the publish. Both flows share IsBusy and LoadingMessage: each sets them at its start and
 * clears them in a finally block. Each flow's task is kept in NavigationTask or UploadTask so
 * callers can await it.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Prism.Commands;
using Prism.Regions;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.ExportDocuments.Presentation;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Employees.HR.SharedServices;
using QuaviTia.Payroll.UI.ExportDocuments.Interfaces;
using QuaviTia.Payroll.UI.ExportDocuments.SharedServices;
using QuaviTia.Payroll.UI.ExportDocuments.Views;
using QuaviTia.Payroll.UI.ExportDocuments.Wrappers;
using QuaviTia.Payroll.UI.SolviVan.Interfaces;

namespace QuaviTia.Payroll.UI.ExportDocuments.ViewModels
{
    /// <summary>
    /// The current payslips upload: the payslips of the employees the host passed who receive
    /// online documents, published on the portal at once or on a chosen date. Upload signs the
    /// user in and hands the payslips to the payslip publish service; the window closes once the
    /// user has seen the outcome of a successful upload.
    /// </summary>
    public class UploadCurrentPayslipsViewModel : BaseUploadViewModel, INavigationAware
    {
        private readonly ISolviVanHelper _solviVanHelper;
        private readonly IPayslipPublishService _payslipPublishService;
        private ObservableCollection<PayslipsSummaryWrapper> _payslips;
        /// <summary>
        /// The defaults are to publish immediately, with today as the date, so a form left
        /// untouched publishes at once.
        /// </summary>
        private bool _isPublishImmediatelySelected = true;
        private DateTime _selectedPublishDate = DateTime.Today;
        private bool _isBusy;
        private string _loadingMessage;

        public UploadCurrentPayslipsViewModel(SageDialogService dialogService, UploadErrorService uploadErrorService, IPayrollApi api,
            ISolviVanHelper solviVanHelper, IPayslipPublishService payslipPublishService)
            : base(dialogService, uploadErrorService)
        {
            _solviVanHelper = solviVanHelper;
            _payslipPublishService = payslipPublishService;
            Api = api;
            // The lambda stores the task from UploadAsync in UploadTask, so an exception it throws
            // is held on that task and not lost in the command. The command stays disabled while
            // CanUpload is false.
            UploadCommand = new DelegateCommand<Window>(owner => UploadTask = UploadAsync(owner), owner => CanUpload);
            CancelCommand = new DelegateCommand<Window>(CloseWindow);
        }

        protected override string UploadDocumentType => "CurrentPayslips";

        internal IPayrollApi Api { get; }

        public DelegateCommand<Window> UploadCommand { get; }

        public DelegateCommand<Window> CancelCommand { get; }

        /// <summary>The load started by the last navigation to the screen.</summary>
        public Task NavigationTask { get; private set; } = Task.CompletedTask;

        /// <summary>The upload started by the last Upload.</summary>
        public Task UploadTask { get; private set; } = Task.CompletedTask;

        public ObservableCollection<PayslipsSummaryWrapper> Payslips
        {
            get => _payslips;
            set
            {
                // CanUpload depends on Payslips, so its change and the command's CanExecute are
                // raised only when SetProperty reports a real change.
                if (SetProperty(ref _payslips, value))
                {
                    RaisePropertyChanged(nameof(CanUpload));
                    UploadCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>True: the payslips are published when uploaded; false: on SelectedPublishDate.</summary>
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
            set
            {
                // While IsBusy is true, CanUpload is false and the command is disabled, so a
                // second upload cannot start while a load or an upload is running.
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
            set => SetProperty(ref _loadingMessage, value);
        }

        /// <summary>
        /// For example, a null list or an empty list gives false, and three payslips also give
        /// false while IsBusy is still true from the load.
        /// </summary>
        public bool CanUpload => Payslips != null && Payslips.Count > 0 && !IsBusy;

        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            NavigationContext = navigationContext;

            // Only the first navigation parameter is inspected; the host passes its parameters
            // under "params", the other screens under "UIParameters".
            if (navigationContext?.Parameters.FirstOrDefault().Value is IExportDocumentsUIParameters uiParameters)
            {
                UIParameters = uiParameters;
            }

            // OnNavigatedTo returns void and does not await the load, so the task is kept here for
            // callers that need to wait for it.
            NavigationTask = LoadPayslipsAsync();
        }

        private async Task LoadPayslipsAsync()
        {
            try
            {
                await SafeInvokeAsync(() =>
                {
                    IsBusy = true;
                    LoadingMessage = ResourceHelper.GetString("HR.UploadCurrentPayslips.LoadingUI");
                });

                // This uses the UIParameters set by this navigation, or by an earlier one if the
                // first parameter was not of the expected type.
                var result = await Api.GetController<IExportDocumentsController>()
                                      .GetPayslipsSummariesAsync(UIParameters.EmployeeReferences);

                // On failure, the messages joined by newlines become the dialog's sub text, and
                // Payslips keeps its previous value. The finally block still clears the busy
                // state.
                if (!result.Succeeded)
                {
                    ShowErrorDialog(null, ResourceHelper.GetString("HR.UploadCurrentPayslips.Unsuccessful.MainText"),
                        string.Join(Environment.NewLine, result.Messages));
                    return;
                }

                await SafeInvokeAsync(() =>
                {
                    Payslips = new ObservableCollection<PayslipsSummaryWrapper>(result.Data.Select(dto => new PayslipsSummaryWrapper(dto)));
                });

                // Only employees who receive online documents have payslips to publish.
                if (Payslips.Count == 0)
                {
                    // Payslips is read only after the awaited SafeInvokeAsync call has replaced
                    // it, so the count reflects this load's result.
                    await NoEmployeesRegisteredForOnlineDocuments(
                        ResourceHelper.GetString("HR.UploadCurrentPayslips.NoPayslipsMain"),
                        ResourceHelper.GetString("HR.UploadCurrentPayslips.NoPayslipsSub"),
                        typeof(UploadCurrentPayslipsView));
                }
            }
            finally
            {
                // This runs on the early return and when an exception is thrown, so the busy
                // overlay and the disabled Upload button never stay stuck.
                await SafeInvokeAsync(() =>
                {
                    IsBusy = false;
                    LoadingMessage = string.Empty;
                });
            }
        }

        private async Task UploadAsync(Window owner)
        {
            try
            {
                await SafeInvokeAsync(() =>
                {
                    IsBusy = true;
                    LoadingMessage = ResourceHelper.GetString("HR.UploadCurrentPayslips.LoggingIn");
                });

                // A null token stops the upload before anything is published, and the finally
                // block then clears the busy state.
                var token = await SignInAsync(_solviVanHelper, owner);
                if (token == null)
                {
                    return;
                }

                // The publish service takes its inputs as properties, so all five must be set
                // before PublishPayslipsAsync runs. Payslips is assigned as the collection itself,
                // so the service sees the same wrappers the screen shows.
                _payslipPublishService.Employees = Payslips;
                _payslipPublishService.IsPublishImmediatelySelected = IsPublishImmediatelySelected;
                _payslipPublishService.SelectedPublishDate = SelectedPublishDate;
                _payslipPublishService.SageHrPortalUrl = SageHrPortalUrl;
                _payslipPublishService.Token = token;

                // Each progress report replaces LoadingMessage, so the overlay shows the service's
                // current step. The close action is handed to the service, which decides when to
                // call it.
                await _payslipPublishService.PublishPayslipsAsync(new Progress<string>(message => LoadingMessage = message), owner,
                    () => CloseWindow(owner));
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
    }
}
