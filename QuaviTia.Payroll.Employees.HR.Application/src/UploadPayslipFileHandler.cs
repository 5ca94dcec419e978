/*
 * Builds a PDF report for each payslip and uploads it to a URL that the documents service hands
 * out. Handle checks the request fields, loads the company details and tenant id, and then calls
 * UploadPayslipFilesAsync twice: once for the new payslips and then, after that batch has
 * finished, once for the updated ones. Both calls fill the same response. Within a batch the
 * payslips run at the same time. Each one is exported as a historical or a current report, gets an
 * upload URL and is uploaded with retry, and its report file is deleted unless KeepReportFiles is
 * set. Outcomes are put into SucceededPayslips or FailedPayslips under a lock on the response, and
 * Handle succeeds only when the succeeded count equals request.Payslips.Count.
 */
using MediatR;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces;
using QuaviTia.Payroll.Shared.Domain;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class UploadPayslipFileHandler : IRequestHandler<UploadPayslipFileRequest, UploadPayslipFileResponse>
    {
        private readonly IDocumentsServiceClientApi _documentsServiceClientApi;
        private readonly IServiceIdsRepository _serviceIdsRepository;
        private readonly ICompanyDetailsRepository _companyDetailsRepository;
        private readonly IReportingHostService _reportingHostService;
        private readonly IDeleteFileHelper _deleteFileHelper;
        private readonly IUploadFileHelper _uploadFileHelper;
        private readonly ILogger _logger;

        public UploadPayslipFileHandler(IDocumentsServiceClientApi documentsServiceClientApi, IServiceIdsRepository serviceIdsRepository, ICompanyDetailsRepository companyDetailsRepository, IReportingHostService reportingHostService, IDeleteFileHelper deleteFileHelper, IUploadFileHelper uploadFileHelper, ILogger logger)
        {
            this._documentsServiceClientApi = documentsServiceClientApi;
            this._serviceIdsRepository = serviceIdsRepository;
            this._companyDetailsRepository = companyDetailsRepository;
            this._reportingHostService = reportingHostService;
            this._deleteFileHelper = deleteFileHelper;
            this._uploadFileHelper = uploadFileHelper;
            this._logger = logger;
        }

        /// <summary>
        /// Uploads a batch of OnlinePayslip pdf's to service
        /// </summary>
        public async Task<UploadPayslipFileResponse> Handle(UploadPayslipFileRequest request, CancellationToken cancellationToken)
        {
            // The response starts as failed, so every early return below reports failure unless
            // the final count check sets Succeeded to true.
            var response = new UploadPayslipFileResponse { Succeeded = false };

            // Validate the request parameters
            if (request == null)
            {
                this._logger.LogWarning("UploadPayslipFileHandler: Request must not be null.");
                response.Fail("Request must not be null.");
                return response;
            }
            if (string.IsNullOrWhiteSpace(request.AuthenticationToken))
            {
                this._logger.LogWarning("UploadPayslipFileHandler: AuthenticationToken must not be null or empty.");
                response.Fail("AuthenticationToken must not be null or empty.");
                return response;
            }
            if (request.Payslips is null || request.Payslips.Count == 0)
            {
                this._logger.LogWarning("UploadPayslipFileHandler: No items to process");
                response.Fail("No items to process");
                return response;
            }
            if (string.IsNullOrWhiteSpace(request.ReportLayoutPath))
            {
                this._logger.LogWarning("UploadPayslipFileHandler: ReportLayoutPath must not be null or empty.");
                response.Fail("ReportLayoutPath must not be null or empty.");
                return response;
            }
            if (string.IsNullOrWhiteSpace(request.CompanyId))
            {
                this._logger.LogWarning("UploadPayslipFileHandler: CompanyId must not be null or empty.");
                response.Fail("CompanyId must not be null or empty.");
                return response;
            }
            // UserReference is a short that is passed on to the report service, and 0 counts as
            // not supplied.
            if (request.UserReference == 0)
            {
                this._logger.LogWarning("UploadPayslipFileHandler: UserReference must be provided.");
                response.Fail("UserReference must be provided.");
                return response;
            }
            if (string.IsNullOrWhiteSpace(request.DatabasePath))
            {
                this._logger.LogWarning("UploadPayslipFileHandler: DatabasePath must not be null or empty.");
                response.Fail("DatabasePath must not be null or empty.");
                return response;
            }

            try
            {
                // Get company details
                CompanyDetails companyDetails = this._companyDetailsRepository.Get(request.CompanyId);

                // Get tenant id
                Guid tenantId = this._serviceIdsRepository.GetTenantId();

                // Process new payslips
                this._logger.LogInformation($"{nameof(UploadPayslipFileHandler)}: Uploading {request.Payslips.New.Count} new payslip files for CompanyId: {request.CompanyId}, TenantId: {tenantId}.");
                // The new batch is awaited before the update batch starts, so the two batches
                // never overlap; isUpdate is false here and true below, and is passed through to
                // GetPayslipFileURL.
                await this.UploadPayslipFilesAsync(request.Payslips.New, companyDetails, tenantId, request, response, false);

                // Process updated payslips
                this._logger.LogInformation($"{nameof(UploadPayslipFileHandler)}: Upload {request.Payslips.Update.Count} updated payslip files for CompanyId: {request.CompanyId}, TenantId: {tenantId}.");
                await this.UploadPayslipFilesAsync(request.Payslips.Update, companyDetails, tenantId, request, response, true);
            }
            catch (Exception ex)
            {
                // Payslips already recorded before the exception stay in the response lists, but
                // the request still reports failure.
                this._logger.LogError(ex, "UploadPayslipFileHandler: An error occurred while uploading payslip files.");
                response.Fail("An unhandled error occurred while processing your request.");
                return response;
            }

            // Ensure all payslips were processed successfully
            if (response.SucceededPayslips.Count != request.Payslips.Count)
            {
                this._logger.LogWarning("UploadPayslipFileHandler: Not all payslips were uploaded successfully.");
                response.Fail("Try again later.");
                return response;
            }

            response.Succeeded = true;
            return response;
        }

        /// <summary>
        /// Starts one task per payslip and waits for all of them. The tasks share the response,
        /// which is why every change to its lists is made under a lock.
        /// </summary>
        internal async Task UploadPayslipFilesAsync(IEnumerable<OnlinePayslip> payslips, CompanyDetails companyDetails, Guid tenantId, UploadPayslipFileRequest request, UploadPayslipFileResponse response, bool isUpdate)
        {
            var funcName = nameof(UploadPayslipFileHandler);

            await Task.WhenAll(payslips.Select(async (payslip) =>
            {
                bool succeeded = false;
                // The path stays empty until a report is produced, so the finally block only tries
                // a deletion when there is a file to delete.
                string filePath = string.Empty;
                try
                {
                    // Get the employee reference
                    if (!int.TryParse(payslip.Ref, out int empRef))
                    {
                        this._logger.LogWarning($"{funcName}: Failed to get payslip reference for {payslip.Surname}, {payslip.Forename}.");
                        return;
                    }

                    // Generate the report export results
                    ReportExportResults reportExportResults;
                    // IsHistorical picks the export: historical exports use the payslip's own
                    // process date and id, while current exports use the company details.
                    if (request.IsHistorical)
                    {
                        reportExportResults = await this.ExportHistoricalPayslips(empRef, request.ReportLayoutPath, payslip.ProcessDate, request.UserReference, request.DatabasePath, payslip.Id).ConfigureAwait(false);
                    }
                    else
                    {
                        reportExportResults = await this.ExportCurrentPayslips(empRef, request.ReportLayoutPath, companyDetails, request.UserReference, request.DatabasePath).ConfigureAwait(false);
                    }

                    if (!reportExportResults.Success)
                    {
                        this._logger.LogWarning($"{funcName}: Failed to generate payslip report for {payslip.Surname}, {payslip.Forename}.");
                        return;
                    }

                    // Only the first export result's file path is used, and a missing result gives
                    // null, which is caught by the check below.
                    filePath = reportExportResults.Results.FirstOrDefault()?.FilePath;
                    if (string.IsNullOrWhiteSpace(filePath))
                    {
                        this._logger.LogWarning($"{funcName}: Failed to get payslip report filepath for {payslip.Surname}, {payslip.Forename}.");
                        return;
                    }

                    // Get the URL to upload the payslip file to
                    var result = await this._documentsServiceClientApi.GetPayslipFileURL(payslip, request.AuthenticationToken, tenantId, isUpdate).ConfigureAwait(false);
                    var fileUrl = result.Data;
                    // The call must report success and also return a non-blank URL before an
                    // upload is attempted.
                    if (!result.Succeeded || string.IsNullOrWhiteSpace(fileUrl))
                    {
                        this._logger.LogWarning($"{funcName}: Failed to get payslip upload URL for {payslip.Surname}, {payslip.Forename}.");
                        return;
                    }

                    // Upload the payslip file
                    var result1 = await this._uploadFileHelper.UploadFileWithRetryAsync(fileUrl, filePath).ConfigureAwait(false);
                    if (!result1.Succeeded)
                    {
                        this._logger.LogWarning($"{funcName}: Failed to upload payslip report for {payslip.Surname}, {payslip.Forename}.");
                        return;
                    }

                    // Payslip uploaded successfully
                    succeeded = true;
                }
                catch (Exception ex)
                {
                    this._logger.LogError(ex, $"{funcName}: Exception occurred while uploading payslip file for {payslip.Surname}, {payslip.Forename}.");
                    // Catching here keeps one payslip's exception from faulting Task.WhenAll, so
                    // the other payslips still finish and are recorded.
                    succeeded = false;
                }
                finally
                {
                    // Delete the generated report file if configured to do so
                    if (!request.KeepReportFiles && !string.IsNullOrEmpty(filePath))
                    {
                        var result = await this._deleteFileHelper.DeleteFileWithRetry(filePath).ConfigureAwait(false);
                        if (!result.Succeeded)
                        {
                            this._logger.LogWarning($"{funcName}: Failed to delete temporary payslip report file for {payslip.Surname}, {payslip.Forename}.");
                        }
                    }

                    // Record the outcome
                    lock (response)
                    {
                        if (succeeded)
                        {
                            response.SucceededPayslips.Add(payslip);
                        }
                        else
                        {
                            response.FailedPayslips.Add(payslip);
                        }
                    }
                }
            }));
        }

        /// <summary>
        /// Exports the employee's current payslip through the reporting host, passing an empty
        /// string as the last argument.
        /// </summary>
        private async Task<ReportExportResults> ExportCurrentPayslips(int employeeRef, string reportLayoutPath, CompanyDetails companyDetails, short userReference, string databasePath)
        {
            // Generate the report of the employee's current payslip
            var reportExportResults = await this._reportingHostService.ExportReportAsync(employeeRef, reportLayoutPath, companyDetails, userReference, databasePath, "").ConfigureAwait(false);
            return reportExportResults;
        }
        /// <summary>
        /// Exports a historical payslip into a file whose path this method chooses, under the
        /// reporting host's default output folder.
        /// </summary>
        private async Task<ReportExportResults> ExportHistoricalPayslips(int employeeRef, string reportLayoutPath, DateTime? processDate, short userReference, string databasePath, string payslipId)
        {
            // The name is unique for each employee and payslip id; for example, employee 42 with
            // payslip id "abc" gives "HistoricalPayslip-42-abc.pdf".
            var fileName = $"HistoricalPayslip-{employeeRef}-{payslipId}.pdf";
            var outputFolder = this._reportingHostService.GetDefaultReportOutputFolder();

            var reportFilePath = Path.Combine(outputFolder, fileName);

            // Generate the report of the employee's historical payslip
            var reportExportResults = await this._reportingHostService.ExportHistoricalPayslipAsync(employeeRef, reportLayoutPath, processDate, userReference, databasePath, reportFilePath);
            return reportExportResults;
        }
    }
}
