using System.Collections.Generic;
using System.Linq;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    /// <summary>
    /// The results of exporting P60s, Payslips and P11D reports.
    /// </summary>
    public sealed class ReportExportResults
    {
        /// <summary>
        /// Constructs a new ReportExportResults instance.
        /// </summary>
        public ReportExportResults()
        {
            // A new result starts as successful with zero counts and empty strings rather than
            // nulls. Callers flip it with Fail or by setting the counts.
            Success = true;
            TotalRequested = 0;
            TotalSucceeded = 0;
            ReportLayoutPath = string.Empty;
            OutputBasePath = string.Empty;
            // Failures enumerates this list. Setting Results to null makes Failures throw when it
            // is read.
            Results = new List<ExportResult>();          
            ErrorMessage = string.Empty;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the service successfully produced the requested reports.
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// Gets or sets the total number of reports requested.
        /// </summary>
        public int TotalRequested { get; set; }

        /// <summary>
        /// Gets or sets the total number of reports the service has succeeded in producing.
        /// </summary>
        public int TotalSucceeded { get; set; }

        /// <summary>
        /// Gets the total number of reports the service has failed to produce.
        /// </summary>
        public int TotalFailed { get { return TotalRequested - TotalSucceeded; } }

        /// <summary>
        /// Gets or sets the path where the report layout files are expected to be found on the server.
        /// </summary>
        public string ReportLayoutPath { get; set; }

        /// <summary>
        /// Gets or sets the path where the exported reports will be saved on the server.
        /// </summary>
        public string OutputBasePath { get; set; }

        /// <summary>
        /// Gets or sets the result for each produced report.
        /// </summary>
        public IList<ExportResult> Results { get; set; }

        /// <summary>
        /// Gets or sets the reason that the report production failed (if applicable).
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Gets all results in which the report was not successfully exported.
        /// </summary>
        public IEnumerable<ExportResult> Failures { get { return Results.Where(r => !r.Success); } }

        /// <summary>
        /// Fails the report, providing the supplied message for diagosis purposes.
        /// </summary>
        public void Fail(string message)
        {
            // Fail changes neither the counts nor Results, so TotalFailed can still read 0 after a
            // Fail call.
            this.Success = false;
            this.ErrorMessage = message;
        }
    }

    /// <summary>
    /// The result of attempting to export a single report to a format that can be saved on the server.
    /// </summary>
    public sealed class ExportResult
    {
        /// <summary>
        /// Constructs a new ExportResult instance.
        /// </summary>
        /// <param name="employeeReference">The reference of the employee associated with the report.</param>
        /// <param name="success">Whether the report was successfully exported.</param>
        /// <param name="filePath">The full path where the exported report will be saved on the server.</param>
        public ExportResult(int? employeeReference, bool success, string filePath)
        {
            // Values are fixed at construction; this class has no setters.
            EmployeeReference = employeeReference;
            Success = success;
            FilePath = filePath;
        }

        /// <summary>
        /// Gets the unique reference of the employee associated with the report.
        /// </summary>
        public int? EmployeeReference { get; }

        /// <summary>
        /// Gets a value indicating whether the report was successfully exported.
        /// </summary>
        public bool Success { get; }

        /// <summary>
        /// Gets the full path where the exported report will be saved on the server.
        /// </summary>
        public string FilePath { get; }
    }
}
