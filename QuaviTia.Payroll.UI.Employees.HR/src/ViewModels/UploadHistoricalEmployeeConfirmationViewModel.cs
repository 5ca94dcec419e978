/*
 * Drives the last step of the historical payslips upload. On navigation it reads the UI
 * parameters, period and employee references, then loads each employee's payslip summary and the
 * payslip report layouts through the export documents controller. Upload is a chain of awaited
 * calls that share one sign-in token: portal address, company details, employee data, then
 * payslips, with LoadingMessage naming each stage. CanUpload reads IsBusy and Summaries, so both
 * setters re-query the Upload command. NavigationTask and UploadTask hold the running tasks for
 * callers.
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
using QuaviTia.Payroll.Employees.HR.Presentation;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Common.Enums;
using QuaviTia.Payroll.UI.Common.ViewModels;
using QuaviTia.Payroll.UI.Employees.HR.Interfaces;
using QuaviTia.Payroll.UI.Employees.HR.SharedServices;
using QuaviTia.Payroll.UI.SolviVan.Interfaces;

namespace QuaviTia.Payroll.UI.Employees.HR.ViewModels
{
    /// <summary>
    /// The last step of the historical payslips upload: how many payslips of the period each
    /// selected employee has, and to which address, with the historical payslip layouts. Upload
    /// signs the user in, sends the company details and the employees' data, then the payslips,
    /// through the export documents controller; the window closes once the user has seen the
    /// outcome of a successful upload.
    /// </summary>
    public class UploadHistoricalEmployeeConfirmationViewModel : BaseUploadViewModel, INavigationAware
    {
        private readonly IPayrollApi _api;
        private readonly ISolviVanHelper _solviVanHelper;
        private ObservableCollection<HistoricalPayslipsSummaryDTO> _summaries;
        private ICollection<KeyValuePair<string, string>> _reportLayouts;
        private string _reportLayoutPath;
        /// <summary>
        /// Starts empty so that a navigation without "EmployeeReferences" still passes a non-null
        /// list to the summary and upload calls.
        /// </summary>
        private List<int> _employeeReferences = new List<int>();
        private DateTime _dateFrom;
        private DateTime _dateTo;
        private bool _isBusy;
        private string _loadingMessage;

        public UploadHistoricalEmployeeConfirmationViewModel(SageDialogService dialogService, UploadErrorService uploadErrorService, IPayrollApi api,
            ISolviVanHelper solviVanHelper) : base(dialogService, uploadErrorService)
        {
            _api = api;
            _solviVanHelper = solviVanHelper;
            // The command does not await the upload; it stores the started task in UploadTask. Its
            // CanExecute reads CanUpload, so Upload stays disabled while an upload runs or while
            // no summaries are loaded.
            UploadCommand = new DelegateCommand<Window>(owner => UploadTask = UploadAsync(owner), _ => CanUpload);
            CancelCommand = new DelegateCommand<Window>(CloseWindow);
        }

        protected override string UploadDocumentType => "HistoricalPayslips";

        public DelegateCommand<Window> UploadCommand { get; }

        public DelegateCommand<Window> CancelCommand { get; }

        public ObservableCollection<HistoricalPayslipsSummaryDTO> Summaries
        {
            get => _summaries;
            private set
            {
                // CanUpload depends on Summaries, so the command is re-queried, but only when
                // SetProperty reports a real change.
                if (SetProperty(ref _summaries, value))
                {
                    UploadCommand.RaiseCanExecuteChanged();
                }
            }
        }

        /// <summary>The historical payslip layouts by name, each with its report file.</summary>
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

        public bool IsBusy
        {
            get => _isBusy;
            private set
            {
                // CanUpload also reads IsBusy, so this setter too re-queries the command when the
                // value changes.
                if (SetProperty(ref _isBusy, value))
                {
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
        /// For example, three loaded summaries and no running upload give true. An empty list after
        /// a failed load keeps Upload disabled.
        /// </summary>
        public bool CanUpload => !IsBusy && Summaries != null && Summaries.Any();

        /// <summary>The load started by the last navigation to the step.</summary>
        public Task NavigationTask { get; private set; } = Task.CompletedTask;

        /// <summary>The upload started by the last Upload.</summary>
        public Task UploadTask { get; private set; } = Task.CompletedTask;

        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            NavigationContext = navigationContext;
            // UIParameters is replaced only when the key exists, so an earlier value survives a
            // navigation without it.
            if (navigationContext.Parameters.TryGetValue("UIParameters", out IExportDocumentsUIParameters parameters))
            {
                UIParameters = parameters;
            }
            // Unlike UIParameters, the dates are always overwritten, even when the key is missing,
            // because the out argument is the field itself.
            navigationContext.Parameters.TryGetValue("DateFrom", out _dateFrom);
            navigationContext.Parameters.TryGetValue("DateTo", out _dateTo);
            // Without the key, the references from an earlier navigation, or the initial empty
            // list, are kept.
            if (navigationContext.Parameters.TryGetValue("EmployeeReferences", out List<int> employeeReferences))
            {
                _employeeReferences = employeeReferences;
            }
            // OnNavigatedTo is synchronous, so the load is started and kept in NavigationTask
            // instead of being awaited.
            NavigationTask = LoadAsync();
        }

        private async Task LoadAsync()
        {
            var exportController = _api.GetController<IExportDocumentsController>();
            // Both requests finish before any bound property changes. The properties are then set
            // together inside SafeInvokeAsync.
            var summaries = await exportController.GetHistoricalPayslipsSummariesAsync(_employeeReferences, _dateFrom, _dateTo);
            var layouts = await exportController.GetPayslipReportsAsync(true);

            await SafeInvokeAsync(() =>
            {
                // A null, failed or data-less summary result becomes an empty collection, which
                // leaves CanUpload false.
                Summaries = new ObservableCollection<HistoricalPayslipsSummaryDTO>(summaries != null && summaries.Succeeded && summaries.Data != null
                    ? summaries.Data
                    : new List<HistoricalPayslipsSummaryDTO>());
                // A missing response or report list gives an empty layout list instead of null.
                ReportLayouts = layouts?.Data?.Reports ?? new List<KeyValuePair<string, string>>();
                // The first layout's report file is the default choice. With no layouts the path
                // is null, and that null is what the payslip upload receives.
                ReportLayoutPath = ReportLayouts.Select(r => r.Value).FirstOrDefault();
            });
        }

        private async Task UploadAsync(Window owner)
        {
            try
            {
                // IsBusy is set before the first await so Upload disables at once. The finally
                // block clears it on every path, including the early returns.
                await SafeInvokeAsync(() => IsBusy = true);

                var signIn = await _solviVanHelper.GenerateToken(false, false);
                // A null result or any status other than Success stops before any data is sent. A
                // fixed title is used when no result came back at all.
                if (signIn == null || signIn.Status != SolviVanStatus.Success)
                {
                    ShowErrorDialog(owner, signIn?.MessageTitle ?? "The sign-in failed.", signIn?.AdditionalInfo);
                    return;
                }

                var exportController = _api.GetController<IExportDocumentsController>();
                var portalUrl = await exportController.GetHREmployerPortalURLAsync(signIn.Token);
                // A failed portal lookup does not stop the upload; the address is just left empty.
                SageHrPortalUrl = portalUrl.Succeeded ? portalUrl.Data : string.Empty;

                await SafeInvokeAsync(() => LoadingMessage = ResourceHelper.GetString("HR.UploadHistoricalPayslips.UpdateCompanyDetails"));
                // A failed company details update does not stop the upload; it only turns a later
                // success into a warning.
                var uploadCompanyDetailsResponse = await exportController.UpdateCompanyInformationOnWebServiceAsync(signIn.Token);

                await SafeInvokeAsync(() => LoadingMessage = ResourceHelper.GetString("HR.UploadHistoricalPayslips.UpdateEmployeeDetails"));
                // Employee data is sent before the payslips. If it fails, no payslips are sent and
                // only the first message is shown.
                var employeeUploadResult = await exportController.UploadEmployeeDataAsync(_employeeReferences,
                    authenticationToken: signIn.Token,
                    suppressEmails: false,
                    suppressNotifications: false);
                if (!employeeUploadResult.Succeeded)
                {
                    ShowErrorOnUploadView(owner, employeeUploadResult.Messages.FirstOrDefault());
                    return;
                }

                await SafeInvokeAsync(() => LoadingMessage = ResourceHelper.GetString("HR.UploadHistoricalPayslips.UploadingPayslips"));
                // Uses the same references, period and token as the earlier calls, plus the chosen
                // layout path.
                var uploadResult = await exportController.UploadHistoricalPayslipsAsync(_employeeReferences, _dateFrom, _dateTo, signIn.Token,
                    false, false, ReportLayoutPath);

                // Outcomes: payslips sent but company details failed gives a warning whose
                // callback closes the window. Both succeeding gives the success dialog. A failed
                // payslip upload gives an error whatever the company details result.
                if (uploadResult.Succeeded && !uploadCompanyDetailsResponse.Succeeded)
                {
                    GenerateCompanyUploadWarningMessage(uploadCompanyDetailsResponse.Messages.FirstOrDefault(), out var baseMessage, out var warningMessage);
                    ShowWarningOnUploadView(owner, baseMessage, warningMessage, () => CloseWindow(owner));
                }
                else if (uploadResult.Succeeded)
                {
                    ShowSuccessDialog(owner);
                }
                else
                {
                    ShowErrorOnUploadView(owner, uploadResult.Messages.FirstOrDefault());
                }
            }
            finally
            {
                // Runs after success, failure, early return or exception, resetting the busy state
                // and clearing the progress text.
                await SafeInvokeAsync(() =>
                {
                    IsBusy = false;
                    LoadingMessage = string.Empty;
                });
            }
        }

        private void ShowSuccessDialog(Window owner)
        {
            // The dialog receives the portal address found during the upload, which is an empty
            // string if that lookup failed.
            var dialogParameters = new DialogParameters
            {
                {
                    "Parameters", new Params
                    {
                        Size = DialogSize.Large,
                        Type = DialogType.ModalInformationView
                    }
                },
                { "SageHRPortalUrl", SageHrPortalUrl }
            };

            // The window closes however the success dialog is closed.
            _dialogService.ShowDialog("SuccessfullyUploadedHistoricalPayslipsView", dialogParameters, result => CloseWindow(owner), owner);
        }
    }
}
