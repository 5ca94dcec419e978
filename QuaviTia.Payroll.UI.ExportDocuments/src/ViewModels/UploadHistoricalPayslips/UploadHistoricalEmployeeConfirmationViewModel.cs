/*
 * On navigation this step reads the period and the selected references, then loads one summary per
 * employee in the background. Upload is enabled only while Summaries is non-empty and nothing is
 * running. Each of the Summaries and IsBusy setters re-raises CanUpload and the command's enabled
 * state. Uploading runs four steps in a fixed order: sign-in, company details, employee data, then
 * payslips. LoadingMessage changes before each step, and a single dialog reports the outcome.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Prism.Commands;
using Prism.Regions;
using Prism.Services.Dialogs;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.ExportDocuments.Presentation;
using QuaviTia.Payroll.ExportDocuments.Presentation.Dto;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Common.Enums;
using QuaviTia.Payroll.UI.Common.ViewModels;
using QuaviTia.Payroll.UI.Employees.HR.SharedServices;
using QuaviTia.Payroll.UI.ExportDocuments.Interfaces;
using QuaviTia.Payroll.UI.ExportDocuments.SharedServices;
using QuaviTia.Payroll.UI.SolviVan.Interfaces;

namespace QuaviTia.Payroll.UI.ExportDocuments.ViewModels.UploadHistoricalPayslips
{
    /// <summary>
    /// The last step of the historical payslips upload: how many payslips of the period each
    /// selected employee has, and to which address. Upload signs the user in, sends the company
    /// details and the employees' data, then the payslips, through the export documents
    /// controller; the window closes once the user has seen the outcome of a successful upload.
    /// </summary>
    public class UploadHistoricalEmployeeConfirmationViewModel : BaseUploadViewModel, INavigationAware
    {
        /// <summary>
        /// Used only to sign in at the start of an upload.
        /// </summary>
        private readonly ISolviVanHelper _solviVanHelper;
        private ObservableCollection<HistoricalPayslipsSummaryDTO> _summaries;
        /// <summary>
        /// Replaced only when a navigation carries "EmployeeReferences"; otherwise the earlier
        /// list, or this empty one, is what gets loaded and uploaded.
        /// </summary>
        private List<int> _employeeReferences = new List<int>();
        private DateTime _dateFrom;
        private DateTime _dateTo;
        private bool _isBusy;
        private string _loadingMessage;

        public UploadHistoricalEmployeeConfirmationViewModel(SageDialogService dialogService, UploadErrorService uploadErrorService, IPayrollApi api,
            ISolviVanHelper solviVanHelper)
            : base(dialogService, uploadErrorService)
        {
            _solviVanHelper = solviVanHelper;
            Api = api;
            // The command does not await the upload; the task is kept in UploadTask so it can be
            // awaited elsewhere. CanUpload gates execution.
            UploadCommand = new DelegateCommand<Window>(owner => UploadTask = UploadAsync(owner), owner => CanUpload);
            CancelCommand = new DelegateCommand<Window>(CloseWindow);
        }

        protected override string UploadDocumentType => "HistoricalPayslips";

        internal IPayrollApi Api { get; }

        public DelegateCommand<Window> UploadCommand { get; }

        public DelegateCommand<Window> CancelCommand { get; }

        /// <summary>The load started by the last navigation to the step.</summary>
        public Task NavigationTask { get; private set; } = Task.CompletedTask;

        /// <summary>The upload started by the last Upload.</summary>
        public Task UploadTask { get; private set; } = Task.CompletedTask;

        public ObservableCollection<HistoricalPayslipsSummaryDTO> Summaries
        {
            get => _summaries;
            set
            {
                // CanUpload depends on the collection and its count, so a new collection must
                // refresh the command's enabled state.
                if (SetProperty(ref _summaries, value))
                {
                    RaisePropertyChanged(nameof(CanUpload));
                    UploadCommand.RaiseCanExecuteChanged();
                }
            }
        }

        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                // While busy, CanUpload is false, which disables Upload and prevents a second
                // upload from starting during the first.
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
        /// For example, three summaries and not busy gives true. Before the load finishes (null),
        /// with an empty load, or during an upload, it gives false.
        /// </summary>
        public bool CanUpload => Summaries != null && Summaries.Count > 0 && !IsBusy;

        /// <summary>
        /// Returning true reuses this instance when the view is navigated to again, so
        /// OnNavigatedTo runs again and reloads the summaries.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            NavigationContext = navigationContext;
            // When the key is missing, the UIParameters from an earlier navigation stay in place.
            if (navigationContext.Parameters.TryGetValue("UIParameters", out IExportDocumentsUIParameters parameters))
            {
                UIParameters = parameters;
            }
            navigationContext.Parameters.TryGetValue("DateFrom", out _dateFrom);
            navigationContext.Parameters.TryGetValue("DateTo", out _dateTo);
            if (navigationContext.Parameters.TryGetValue("EmployeeReferences", out List<int> employeeReferences))
            {
                _employeeReferences = employeeReferences;
            }
            // The load is started but not awaited; NavigationTask lets callers wait for it.
            NavigationTask = LoadSummariesAsync();
        }

        private async Task LoadSummariesAsync()
        {
            var result = await Api.GetController<IExportDocumentsController>()
                                  .GetHistoricalPayslipsSummariesAsync(_employeeReferences, _dateFrom, _dateTo);
            // A null result, a failed result or missing data all become an empty list, which
            // leaves Upload disabled.
            var summaries = result != null && result.Succeeded && result.Data != null
                ? result.Data.ToList()
                : new List<HistoricalPayslipsSummaryDTO>();

            // A new collection is assigned rather than the old one refilled, so the Summaries
            // setter fires and CanUpload is re-evaluated.
            await SafeInvokeAsync(() => Summaries = new ObservableCollection<HistoricalPayslipsSummaryDTO>(summaries));
        }

        private async Task UploadAsync(Window owner)
        {
            try
            {
                // Busy is set before sign-in, so the button is disabled for the whole upload.
                await SafeInvokeAsync(() =>
                {
                    IsBusy = true;
                    LoadingMessage = ResourceHelper.GetString("HR.UploadHistoricalPayslips.LoggingIn");
                });

                var token = await SignInAsync(_solviVanHelper, owner);
                // A null token stops the upload here without any dialog from this method; the
                // finally block still clears the busy state.
                if (token == null)
                {
                    return;
                }

                await SafeInvokeAsync(() => LoadingMessage = ResourceHelper.GetString("HR.UploadHistoricalPayslips.UpdateCompanyDetails"));
                var exportController = Api.GetController<IExportDocumentsController>();
                // A failed company details update does not stop the upload; it only turns a later
                // success into a warning.
                var uploadCompanyDetailsResponse = await exportController.UpdateCompanyInformationOnWebServiceAsync(token);

                await SafeInvokeAsync(() => LoadingMessage = ResourceHelper.GetString("HR.UploadHistoricalPayslips.UpdateEmployeeDetails"));
                // The payslips are sent only if the employee data succeeds; on failure the first
                // message is shown and the upload stops.
                var employeeUploadResult = await exportController.UploadEmployeeDataAsync(_employeeReferences, token, false, false);
                if (!employeeUploadResult.Succeeded)
                {
                    ShowErrorOnUploadView(owner, employeeUploadResult.Messages.FirstOrDefault());
                    return;
                }

                await SafeInvokeAsync(() => LoadingMessage = ResourceHelper.GetString("HR.UploadHistoricalPayslips.UploadingPayslips"));
                // The payslips use the same references, period and token as the employee upload.
                var uploadResult = await exportController.UploadHistoricalPayslipsAsync(_employeeReferences, _dateFrom, _dateTo, token, false, false);

                // Payslips succeeded but company details failed gives a warning, and the window
                // closes when the user confirms it. Both succeeded gives the success dialog.
                // Payslips failed gives an error whatever the company result was.
                if (uploadResult.Succeeded && !uploadCompanyDetailsResponse.Succeeded)
                {
                    // Both texts are built from the first message of the failed company details
                    // update.
                    GenerateCompanyUploadWarningMessage(uploadCompanyDetailsResponse.Messages.FirstOrDefault(), out var baseMessage, out var warningMessage);
                    ShowWarningOnUploadView(owner, baseMessage, warningMessage, () => CloseWindow(owner));
                }
                else if (uploadResult.Succeeded)
                {
                    ShowSuccessDialog(owner);
                }
                else
                {
                    // After an error the window stays open, so the user can retry or cancel.
                    ShowErrorOnUploadView(owner, uploadResult.Messages.FirstOrDefault());
                }
            }
            finally
            {
                // This runs on every exit, including early returns and exceptions, so Upload is
                // re-enabled and the message cleared each time.
                await SafeInvokeAsync(() =>
                {
                    IsBusy = false;
                    LoadingMessage = string.Empty;
                });
            }
        }

        private void ShowSuccessDialog(Window owner)
        {
            var dialogParameters = new DialogParameters
            {
                {
                    "Parameters", new Params
                    {
                        Type = DialogType.Success,
                        Size = DialogSize.Small,
                        Title = ResourceHelper.GetString("HR.UploadHistoricalPayslips.Title"),
                        MainText = ResourceHelper.GetString("HR.UploadHistoricalPayslips.Successful.MainText"),
                        ConfirmButtonText = "OK",
                    }
                }
            };

            // The window closes however the success dialog is closed.
            _dialogService.ShowDialog("DialogView", dialogParameters, result => CloseWindow(owner), owner);
        }
    }
}
