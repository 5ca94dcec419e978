/*
 * Lists the payslip report templates available to the session's workgroup, pairing each report's
 * display name with its file path. Handle builds a folder path from the parent of the workgroup
 * path, a Reports folder, and either the historical or the current payslip folder. It then scans
 * that folder and all its subfolders for .form files and asks the reporting host service for each
 * file's summary. A file that fails to load is logged and skipped, while failures building the
 * path or scanning the folder fail the whole response. The work is synchronous and its result is
 * returned as a completed task.
 */
using MediatR;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Domain;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    /// <summary>
    /// Handler for retrieving the available payslip reports.
    /// </summary>
    public class GetPayslipReportsHandler : IRequestHandler<GetPayslipReportsRequest, GetPayslipReportsResponse>
    {
        private readonly ISessionSettings _sessionSettings;
        private readonly IReportingHostService _reportingHostService;
        private readonly ILogger _logger;
        /// <summary>
        /// These three names are joined under the parent of the workgroup folder to locate the
        /// report templates.
        /// </summary>
        private const string ReportFolder = "Reports";
        private const string PayslipFolder = "PayslipsOnline";
        private const string HistPayslipFolder = "HistPaysOnline";

        public GetPayslipReportsHandler(ISessionSettings sessionSettings, IReportingHostService reportingHostService, ILogger logger)
        {
            _sessionSettings = sessionSettings ?? throw new ArgumentNullException(nameof(sessionSettings));
            _reportingHostService = reportingHostService ?? throw new ArgumentNullException(nameof(reportingHostService));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        /// <summary>
        /// IRequestHandler Handle method.
        /// </summary>
        /// <param name="request">GetPayslipReportsRequest.</param>
        /// <param name="cancellationToken">CancellationToken.</param>
        public Task<GetPayslipReportsResponse> Handle(GetPayslipReportsRequest request, CancellationToken cancellationToken)
        {
            if (request == null)
            {
                _logger.LogWarning("GetPayslipReportsHandler: Request must not be null.");
                return Task.FromResult(BaseResponse.Fail<GetPayslipReportsResponse>(
                    "Request must not be null."));
            }

            var response = new GetPayslipReportsResponse();
            try
            {
                // For example, a WorkgroupPath of C:\Data\Workgroup gives
                // C:\Data\Reports\PayslipsOnline, or C:\Data\Reports\HistPaysOnline when
                // Historical is set. GetParent returns null for a root path, which throws and is
                // caught below.
                var path = Path.Combine(Directory.GetParent(_sessionSettings.WorkgroupPath).FullName, ReportFolder) + Path.DirectorySeparatorChar +
                                    (request.Historical ? HistPayslipFolder : PayslipFolder);

                // A missing folder makes GetFiles throw, which the outer catch turns into a failed
                // response. SearchOption.AllDirectories also picks up templates in nested folders.
                var reports = Directory.GetFiles(path, "*.form", SearchOption.AllDirectories);

                foreach (var report in reports)
                {
                    try
                    {
                        // Each file is loaded inside its own try, so one unreadable template only
                        // removes that entry and the remaining files are still listed.
                        var reportSummary = _reportingHostService.GetReportSummary(report);
                        // The key is the report's own display name from its summary and the value
                        // is the full file path, so callers show the name and use the path to run
                        // the report.
                        response.Reports.Add(new KeyValuePair<string, string>(reportSummary.Name, report));
                    }
                    catch (Exception)
                    {
                        // Likely an invalid report format, log a warning instead.
                        _logger.LogWarning($"Failed to load report from path: {report}");
                    }
                }
            }
            catch (Exception exception)
            {
                // Errors here come from building the path or scanning the folder, not from single
                // reports, which are handled inside the loop.
                _logger.LogError(exception, "An error occurred while creating the PDF files.");
                response.Succeeded = false;
                response.Messages?.Add(exception.Message);
            }

            // Handle contains no await, so the response is wrapped in a completed Task to satisfy
            // the async handler signature.
            return Task.FromResult(response);
        }
    }
}
