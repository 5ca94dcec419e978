/*
 * Publishes current payslips for the employees set on the service. The caller sets the token, the
 * publish date and the publish choice as properties before calling PublishPayslipsAsync. The
 * company details call runs first, but its failure only turns a later success into a warning. An
 * empty employee list or a failed employee data upload ends the run with an error dialog before
 * any payslips are sent. A progress text is reported before each remote call and cleared to empty
 * when the run ends, whatever the outcome.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Prism.Services.Dialogs;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.ExportDocuments.Domain.Enums;
using QuaviTia.Payroll.ExportDocuments.Presentation;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Common.Enums;
using QuaviTia.Payroll.UI.Common.ViewModels;
using QuaviTia.Payroll.UI.Employees.HR.SharedServices;
using QuaviTia.Payroll.UI.ExportDocuments.Interfaces;
using QuaviTia.Payroll.UI.ExportDocuments.Wrappers;

namespace QuaviTia.Payroll.UI.ExportDocuments.SharedServices
{
    /// <summary>
    /// Publishes the employees' current payslips to the online portal in three remote steps:
    /// company details, employee data, then payslips. Each step reports its own progress text.
    /// The payslips are published at once, or held on the portal until the chosen date.
    /// </summary>
    public class PayslipPublishService : IPayslipPublishService
    {
        /// <summary>
        /// Passed to the upload error service so that its dialogs describe current payslips.
        /// </summary>
        protected const string UploadDocumentType = "CurrentPayslips";

        private readonly IPayrollApi _api;
        private readonly SageDialogService _dialogService;
        private readonly UploadErrorService _uploadErrorService;

        public ObservableCollection<PayslipsSummaryWrapper> Employees { get; set; }
        public DateTime SelectedPublishDate { get; set; }
        public bool IsPublishImmediatelySelected { get; set; }
        public string SageHrPortalUrl { get; set; }
        public string Token { get; set; }

        public PayslipPublishService(IPayrollApi api, SageDialogService dialogService, UploadErrorService uploadErrorService)
        {
            _api = api;
            _dialogService = dialogService;
            _uploadErrorService = uploadErrorService;
        }

        public async Task PublishPayslipsAsync(IProgress<string> progress = null, Window owner = null, Action onComplete = null)
        {
            try
            {
                progress?.Report(ResourceHelper.GetString("HR.UploadCurrentPayslips.UpdateCompanyDetails"));
                var exportController = _api.GetController<IExportDocumentsController>();
                // This response is checked only after the payslip upload, so a failure here does
                // not stop the run.
                var uploadCompanyDetailsResponse = await exportController.UpdateCompanyInformationOnWebServiceAsync(Token);

                // A null Employees collection counts as no employees.
                var employeeReferences = Employees?.Select(e => e.Reference).ToList() ?? new List<int>();

                // The company details call has already run by the time this check ends the run.
                if (employeeReferences.Count == 0)
                {
                    _uploadErrorService.ShowErrorDialog(owner,
                        ResourceHelper.GetString("HR.UploadCurrentPayslips.NoEmployeesSelectedForUpload"),
                        ResourceHelper.GetString("HR.UploadCurrentPayslips.SelectEmployeesToUpload"));
                    return;
                }

                progress?.Report(ResourceHelper.GetString("HR.UploadCurrentPayslips.UpdateEmployeeDetails"));
                var employeeUploadResult = await exportController.UploadEmployeeDataAsync(employeeReferences, Token, false, false);

                if (!employeeUploadResult.Succeeded)
                {
                    // Only the first message of the failed result is shown, and it may be null
                    // when the result has no messages.
                    _uploadErrorService.ShowErrorOnUploadView(owner, employeeUploadResult.Messages.FirstOrDefault(), UploadDocumentType,
                        SageHrPortalUrl);
                    return;
                }

                progress?.Report(ResourceHelper.GetString("HR.UploadCurrentPayslips.UploadingPayslips"));
                // Publishing immediately sends PUBLISHED, and otherwise PENDING is sent. The
                // publish date is sent in both cases.
                var uploadResult = await exportController.UploadPayslipsAsync(
                    employeeReferences,
                    IsPublishImmediatelySelected ? ExportDocumentPublishStatus.PUBLISHED : ExportDocumentPublishStatus.PENDING,
                    ToUtcDateIgnoreTime(SelectedPublishDate),
                    Token,
                    false,
                    false);

                // Payslips sent but company details failed gives the warning view, and both
                // succeeding gives the success dialog. A failed payslip upload gives the error
                // view whatever the company result was. onComplete is passed only on the warning
                // and success paths.
                if (uploadResult.Succeeded && !uploadCompanyDetailsResponse.Succeeded)
                {
                    _uploadErrorService.GenerateCompanyUploadWarningMessage(uploadCompanyDetailsResponse.Messages.FirstOrDefault(), UploadDocumentType, out var baseMessage,
                        out var warningMessage);
                    _uploadErrorService.ShowWarningOnUploadView(owner, baseMessage, warningMessage, UploadDocumentType, SageHrPortalUrl,
                        onComplete);
                }
                else if (uploadResult.Succeeded)
                {
                    ShowSuccessDialog(owner, onComplete);
                }
                else
                {
                    _uploadErrorService.ShowErrorOnUploadView(owner, uploadResult.Messages.FirstOrDefault(), UploadDocumentType, SageHrPortalUrl);
                }
            }
            finally
            {
                // Runs on every exit, including early returns and exceptions, so the progress text
                // is always cleared; exceptions still reach the caller.
                progress?.Report(string.Empty);
            }
        }

        /// <summary>
        /// Keeps the calendar date rather than converting the instant. A Local or Unspecified value
        /// of any day at 23:30 becomes that same day at 00:00 UTC, while a value already in UTC is
        /// returned with its time unchanged.
        /// </summary>
        private DateTime ToUtcDateIgnoreTime(DateTime dateTime)
        {
            if (dateTime.Kind == DateTimeKind.Utc)
            {
                return dateTime;
            }

            return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, 0, 0, 0, DateTimeKind.Utc);
        }

        private void ShowSuccessDialog(Window owner, Action onComplete = null)
        {
            var dialogParameters = new DialogParameters
            {
                {
                    "Parameters", new Params
                    {
                        Type = DialogType.Success,
                        Size = DialogSize.Small,
                        Title = ResourceHelper.GetString("HR.UploadCurrentPayslips.Title"),
                        MainText = ResourceHelper.GetString("HR.UploadCurrentPayslips.Successful.MainText"),
                        SubText = ResourceHelper.GetString(IsPublishImmediatelySelected
                            ? "HR.UploadCurrentPayslips.Successful.Published"
                            : "HR.UploadCurrentPayslips.Successful.Pending"),
                        ConfirmButtonText = "OK",
                    }
                }
            };

            // The callback ignores the button result, so onComplete runs however the dialog is
            // closed.
            _dialogService.ShowDialog("DialogView", dialogParameters, result => { onComplete?.Invoke(); }, owner);
        }
    }
}
