/*
 * Validates a request to publish P60 documents, finds a report template on disk for the tax year,
 * and then for each P60 renders a report file, gets an upload URL from the documents service,
 * uploads the file and optionally deletes it. Handle checks its inputs in a fixed order and
 * returns a failed response at the first problem. It then resolves the template path, reads
 * company details and the tenant id once, and passes the new set and then the updated set through
 * UploadP60FilesAsync, which handles the items of a set concurrently. Each handled item is added
 * to SucceededP60s or FailedP60s on one shared response. The overall result succeeds only when the
 * succeeded count equals request.P60s.Count.
 */
using MediatR;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces;
using QuaviTia.Payroll.Shared.Domain;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class UploadP60FileHandler : IRequestHandler<UploadP60FileRequest, UploadP60FileResponse>
    {
        private readonly IDocumentsServiceClientApi _documentsServiceClientApi;
        private readonly IServiceIdsRepository _serviceIdsRepository;
        private readonly ICompanyDetailsRepository _companyDetailsRepository;
        private readonly IReportingHostService _reportingHostService;
        private readonly IDeleteFileHelper _deleteFileHelper;
		private readonly IUploadFileHelper _uploadFileHelper;

		private readonly ILogger _logger;
        /// <summary>
        /// These segments build the template path
        /// ReportsFolderPath/Reports/TaxYear{suffix}/P60SAGEONLINE.FORM, with
        /// ReportsFolderPath/YEAREND/P60SAGEONLINE.FORM as the fallback.
        /// </summary>
        const string ReportFolder = "Reports";
        const string TaxYearFolderPrefix = "TaxYear";
        const string ReportFile = "P60SAGEONLINE.FORM";
        const string YearEndFolder = "YEAREND";


        public UploadP60FileHandler(
            IDocumentsServiceClientApi documentsServiceClientApi,
            IServiceIdsRepository serviceIdsRepository,
            ICompanyDetailsRepository companyDetailsRepository,
            IReportingHostService reportingHostService,
            IDeleteFileHelper deleteFileHelper,
            IUploadFileHelper uploadFileHelper,
            ILogger logger)
        {
            _documentsServiceClientApi = documentsServiceClientApi;
            _serviceIdsRepository = serviceIdsRepository;
            _companyDetailsRepository = companyDetailsRepository;
            _reportingHostService = reportingHostService;
            _deleteFileHelper = deleteFileHelper;
            _uploadFileHelper = uploadFileHelper;
            _logger = logger;
        }

        public async Task<UploadP60FileResponse> Handle(UploadP60FileRequest request, CancellationToken cancellationToken)
        {
            // The response starts as failed and is set to succeeded only on the final line, after
            // every check has passed.
            var response = new UploadP60FileResponse() { Succeeded = false };

            const string funcName = "UploadP60FileHandler";

            // Validate request
            if (request == null)
            {
                _logger.LogWarning("UploadP60FileHandler: Request must not be null.");
                response.Fail("Request must not be null.");
                return response;
            }

            if (string.IsNullOrWhiteSpace(request.AuthenticationToken))
            {
                _logger.LogWarning("UploadP60FileHandler: AuthenticationToken must not be null or empty.");
                response.Fail("AuthenticationToken must not be null or empty.");
                return response;
            }

            // A null P60s collection and an empty one are both rejected.
            if (request.P60s == default || request.P60s.Count == 0)
            {
                _logger.LogWarning("UploadP60FileHandler: No items to process");
                response.Fail("No items to process");
                return response;
            }

            // This range guard keeps the two-digit suffix arithmetic below on plausible four-digit
            // years.
            if (request.EndOfTaxYear < 1900 || request.EndOfTaxYear > 2100)
            {
                _logger.LogWarning("UploadP60FileHandler: Invalid EndOfTaxYear provided. It must be between 1900 and 2100.");
                response.Fail("Invalid EndOfTaxYear provided. It must be between 1900 and 2100.");
                return response;
            }

            if (string.IsNullOrWhiteSpace(request.CompanyId))
            {
                _logger.LogWarning("UploadP60FileHandler: CompanyId must not be null or empty.");
                response.Fail("CompanyId must not be null or empty.");
                return response;
            }

            // A UserReference of zero is treated as not supplied.
            if (request.UserReference == 0)
            {
                _logger.LogWarning("UploadP60FileHandler: UserReference must be provided.");
                response.Fail("UserReference must be provided.");
                return response;
            }

            if (string.IsNullOrWhiteSpace(request.DatabasePath))
            {
                _logger.LogWarning("UploadP60FileHandler: DatabasePath must not be null or empty.");
                response.Fail("DatabasePath must not be null or empty.");
                return response;
            }

            if (string.IsNullOrWhiteSpace(request.ReportsFolderPath))
            {
                _logger.LogWarning("UploadP60FileHandler: Path to Reports folder must not be null or empty.");
                response.Fail("Path to Reports folder must not be null or empty.");
                return response;
            }

            try
            {
                // build paths 
                var year = request.EndOfTaxYear;
                // The suffix joins the last two digits of the start year and the end year,
                // zero-padded by D2. For example, 2024 gives "2324", 2009 gives "0809" and 2000
                // gives "9900".
                var taxYearSuffix = $@"{(year - 1) % 100:D2}{year % 100:D2}";
                var expectedReportFolderPath = System.IO.Path.Combine(request.ReportsFolderPath, ReportFolder, TaxYearFolderPrefix + taxYearSuffix);
                var reportFilePath = System.IO.Path.Combine(expectedReportFolderPath, ReportFile);

                // When this flag is false, nothing on disk is checked, and the TaxYear path is
                // passed to the export as it stands.
                if (request.EnsureReportExists)
                {
                    // validate reports folder and report file exist
                    if (!Directory.Exists(request.ReportsFolderPath))
                    {
                        _logger.LogError($"{funcName}: Report folder not found at expected location: {expectedReportFolderPath}");
                        response.Fail("Report folder not found at expected location.");
                        return response;
                    }

                    // The fallback is used if either the tax-year folder or the file in it is
                    // missing. Both path variables are overwritten, so the exports below use the
                    // YEAREND template.
                    if (!Directory.Exists(expectedReportFolderPath) || !File.Exists(reportFilePath))
                    {
                        // try YEAREND folder
                        expectedReportFolderPath = System.IO.Path.Combine(request.ReportsFolderPath, YearEndFolder);
                        reportFilePath = System.IO.Path.Combine(expectedReportFolderPath, ReportFile);

                        _logger.LogWarning($"{funcName}: Report file not found in expected location, falling back to YEAREND folder.");

                        if (!Directory.Exists(expectedReportFolderPath) || !File.Exists(reportFilePath))
                        {
                            _logger.LogError($"{funcName}: YEAREND report file not found halting processing of p60s.");
                            // The message reports the suffix, for example "2324", not a full path.
                            response.Fail($"Report file not found for tax year {taxYearSuffix}.");
                            return response;
                        }
                    }
                }

                // get company details and tenant id 
                var companyDetails = _companyDetailsRepository.Get(request.CompanyId);
                // The tenant id and the company details are read once and shared by every upload
                // in both sets.
                var tenantId = _serviceIdsRepository.GetTenantId();

                _logger.LogInformation($"{funcName}: Uploading {request.P60s.New.Count} new payslip files for CompanyId: {request.CompanyId}, TenantId: {tenantId}.");
                // The new set is fully awaited before the updated set starts. The isUpdate flag is
                // passed through to GetP60FileURL.
                await UploadP60FilesAsync(request.P60s.New, companyDetails, tenantId, request, response, reportFilePath, false);

                _logger.LogInformation($"{funcName}: Upload {request.P60s.Update.Count} updated payslip files for CompanyId: {request.CompanyId}, TenantId: {tenantId}.");
                await UploadP60FilesAsync(request.P60s.Update, companyDetails, tenantId, request, response, reportFilePath, true);

            }
            catch (Exception ex)
            {
                // Any items already recorded stay in SucceededP60s and FailedP60s, but the
                // response is returned as failed without the count check.
                _logger.LogError(ex, $"{funcName}: An error occurred while uploading P60s files.");
                response.Fail("An unhandled error occurred while processing your request.");
                return response;
            }

            // For example, with 5 P60s in the request and 4 recorded as succeeded, the counts
            // differ, so the response fails and reports FailedP60s.Count.
            if (response.SucceededP60s.Count != request.P60s.Count)
            {
                _logger.LogWarning($"{funcName}: Not all P60s were uploaded successfully.");
                response.Fail($"Finished uploading P60s with {response.FailedP60s.Count} failures.");
                return response;
            }

            response.Succeeded = true;
            return response;
        }

        /// <summary>
        /// Handles one set of P60s: it starts one task per item, all at once with no limit, and
        /// finishes when every task completes. Results go into the shared response rather than a
        /// return value.
        /// </summary>
        private async Task UploadP60FilesAsync(
            System.Collections.Generic.IEnumerable<QuaviTia.Payroll.Employees.HR.Domain.OnlineP60> p60s,
            QuaviTia.Payroll.Shared.Domain.CompanyDetails companyDetails,
            System.Guid tenantId,
            UploadP60FileRequest request,
            UploadP60FileResponse response,
            string reportFilePath,
            bool isUpdate
)
        {
            const string funcName = "UploadP60FileHandler";

            // Exceptions inside each lambda are caught, so one bad item does not stop the other
            // items from being processed.
            await Task.WhenAll(p60s.Select(async p60 =>
            {
                // This stays false on every early return, so the finally block records that item
                // as failed.
                var succeeded = false;
                // This stays empty until an export produces a path, which lets the cleanup below
                // skip items that never produced a file.
                var filePath = string.Empty;
				
				try
				{
					// The report is rendered from the template resolved in Handle, for this
					// employee's Reference and the request's user and database.
					var exportResult = await _reportingHostService.ExportReportAsync(p60.Reference, reportFilePath, companyDetails,
						request.UserReference, request.DatabasePath, "").ConfigureAwait(false);

					if (!exportResult.Success)
					{
						_logger.LogWarning($"{funcName}: Failed to generate P60 report for {p60.EmployeeSurname}, {p60.EmployeeForenames}.");
						return;
					}
					// Only the first export result's path is used. An empty result list gives
					// null, which the next check treats as a failure.
					filePath = exportResult.Results.FirstOrDefault()?.FilePath;

					if (string.IsNullOrWhiteSpace(filePath))
					{
						_logger.LogWarning($"{funcName}: Failed to get P60 report filepath for {p60.EmployeeSurname}, {p60.EmployeeForenames}.");
						return;
					}

					// get upload file url from documents service
					var result = await _documentsServiceClientApi.GetP60FileURL(p60,
							request.AuthenticationToken, tenantId, isUpdate).ConfigureAwait(false);

					// Both a reported failure and a blank URL end the item, because the upload
					// needs a target.
					var p60UploadUrl = result.Data;

					// if failed to get upload url then log and exit - can't do anything else
					if (!result.Succeeded || string.IsNullOrWhiteSpace(p60UploadUrl))
					{
						_logger.LogWarning($"{funcName}: Failed to get P60 upload URL for {p60.EmployeeSurname}, {p60.EmployeeForenames}.");
						return;
					}

					// upload report file with retry
					var uploadResult = await _uploadFileHelper.UploadFileWithRetryAsync(p60UploadUrl, filePath).ConfigureAwait(false);

					if (!uploadResult.Succeeded)
					{
						_logger.LogWarning($"{funcName}: Failed to upload P60 report for {p60.EmployeeSurname}, {p60.EmployeeForenames}.");
						return;
					}

					succeeded = true;
				}
				catch (Exception ex)
				{
					_logger.LogError(ex, $"{funcName}: Exception occurred while uploading P60 file for {p60.EmployeeSurname}, {p60.EmployeeForenames}.");
					succeeded = false;
				}
				finally
				{
					// cleanup report file
					if (!request.KeepReportFiles && !string.IsNullOrEmpty(filePath))
					{
						// The file is deleted whether the upload worked or not, as long as one was
						// produced and KeepReportFiles is false. A failed delete is only logged
						// and does not change the item's outcome.
						var deleteResult = await _deleteFileHelper.DeleteFileWithRetry(filePath).ConfigureAwait(false);

						if (!deleteResult.Succeeded)
						{
							_logger.LogWarning($"{funcName}: Failed to delete temporary P60 report file for {p60.EmployeeSurname}, {p60.EmployeeForenames}.");
						}
					}

					// The item lambdas run concurrently and share the response's two lists, so
					// adding to them is serialised on the response object.
					lock (response) // this is to deal with threading
					{
						if (succeeded)
						{
							response.SucceededP60s.Add(p60);
						}
						else
						{
							response.FailedP60s.Add(p60);
						}
					}

				}

			}));
        }
    }
}
