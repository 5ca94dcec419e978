/*
 * Each export method works on a thread-pool task and returns a ReportExportResults. That object
 * counts requests and successes and lists one ExportResult per file attempted. The public methods
 * only choose the output folder and file names; every file goes through the private Export, which
 * calls the shared host and then checks the file on disk. One host instance serves all calls, so
 * whatever SetWarningDialog sets applies to every later export.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using CalbeTro.Payroll.Business.Reporting;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Shared.Domain;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure
{
    /// <summary>
    /// Runs payslip report layouts through the payroll reporting host and writes each result as a
    /// PDF file (one per employee, or one for all unless split), for upload to the documents
    /// service. Where the host cannot export, the result records the failure; the host shows its
    /// error once or every time as SetWarningDialog asks.
    /// </summary>
    public class ReportingHostService : IReportingHostService
    {
        /// <summary>
        /// Created with the service and shared by every export; SetWarningDialog changes its
        /// error-display state for all later calls.
        /// </summary>
        private readonly PayrollReportingHost _host = new PayrollReportingHost();

        public string GetDefaultReportOutputFolder()
        {
            // Called on every default-folder lookup; CreateDirectory creates the folder if missing
            // and does nothing when it already exists.
            var folder = Path.Combine(Path.GetTempPath(), "OnlineDocuments");
            Directory.CreateDirectory(folder);
            return folder;
        }

        public ReportSummary GetReportSummary(string reportPath)
        {
            return new ReportSummary { Name = Path.GetFileNameWithoutExtension(reportPath), Path = reportPath };
        }

        public Task<ReportExportResults> ExportReportAsync(int employeeReference, string reportLayoutPath, CompanyDetails companyDetails, short userRef, string dbPath, string outputPath = "")
        {
            // A single employee is exported with split on, so the file is named by the reference:
            // 42 gives 42.pdf in the output folder.
            return ExportReportAsync(new[] { employeeReference }, reportLayoutPath, companyDetails, userRef, dbPath, true, outputPath);
        }

        public Task<ReportExportResults> ExportReportAsync(IReadOnlyCollection<int> employeeReferences, string reportLayoutPath, CompanyDetails companyDetails, short userRef, string dbPath, bool split = false, string outputPath = "")
        {
            return Task.Run(() =>
            {
                var results = new ReportExportResults { ReportLayoutPath = reportLayoutPath, OutputBasePath = OutputFolder(outputPath) };
                // A null list is treated as empty; with split on, that yields results with nothing
                // requested and no failure recorded.
                var references = (employeeReferences ?? new int[0]).ToList();
                // Without company details the report runs for today, and the chosen date is passed
                // to the host twice.
                var processDate = companyDetails?.ProcessDate ?? DateTime.Today;
                if (split)
                {
                    foreach (var reference in references)
                    {
                        Export(results, reference, reportLayoutPath, Path.Combine(results.OutputBasePath, reference + ".pdf"), dbPath, userRef, processDate);
                    }
                }
                else
                {
                    // Without split there is one export with no employee reference, and the file
                    // is named after the layout: Payslip.rpt gives Payslip.pdf.
                    Export(results, null, reportLayoutPath, Path.Combine(results.OutputBasePath, Path.GetFileNameWithoutExtension(reportLayoutPath) + ".pdf"), dbPath, userRef, processDate);
                }

                return results;
            });
        }

        public Task<ReportExportResults> ExportHistoricalPayslipAsync(int empRef, string reportLayoutPath, DateTime? processDate, short userRef, string dbPath, string outputPath = "")
        {
            return Task.Run(() =>
            {
                var results = new ReportExportResults { ReportLayoutPath = reportLayoutPath, OutputBasePath = OutputFolder(Path.GetDirectoryName(outputPath)) };
                // An empty path or one naming an existing folder gets a file named by the employee
                // reference, e.g. 7.pdf, under the base folder; any other value is used as the
                // file path itself.
                var file = string.IsNullOrEmpty(outputPath) || Directory.Exists(outputPath)
                    ? Path.Combine(results.OutputBasePath, empRef + ".pdf")
                    : outputPath;
                Export(results, empRef, reportLayoutPath, file, dbPath, userRef, processDate ?? DateTime.Today);
                return results;
            });
        }

        public void SetWarningDialog(bool showWarningDialog)
        {
            // With the warning dialog off, the host shows an export error only once.
            _host.SetShowErrorOnce(!showWarningDialog);
            // Clearing the already-shown state lets the next failure be shown again under the new
            // setting.
            _host.ResetErrorAlreadyShown();
        }

        public void Dispose()
        {
        }

        private string OutputFolder(string outputPath)
        {
            // Null or empty selects the default temp folder; any other path is created if missing
            // and returned unchanged.
            if (string.IsNullOrEmpty(outputPath))
            {
                return GetDefaultReportOutputFolder();
            }

            Directory.CreateDirectory(outputPath);
            return outputPath;
        }

        private void Export(ReportExportResults results, int? employeeReference, string reportLayoutPath, string file, string dbPath, short userRef, DateTime processDate)
        {
            // Counted before the export runs, so TotalRequested includes failures.
            results.TotalRequested++;
            // The host's success flag is not enough on its own: the file must also exist, so a
            // reported success that wrote no file counts as a failure.
            bool exported = _host.ExportReport(PayrollReportingHost.ReportExportType.PDF, reportLayoutPath, file, false, dbPath, userRef, true, processDate, processDate) && File.Exists(file);
            results.Results.Add(new ExportResult(employeeReference, exported, file));
            if (exported)
            {
                results.TotalSucceeded++;
            }
            else
            {
                // Failures are recorded and the loop goes on, so a split run can end with some
                // files exported and others failed.
                results.Fail("The report " + reportLayoutPath + " could not be exported to " + file + ".");
            }
        }
    }
}
