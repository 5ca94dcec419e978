/*
 * Exports reports for one employee, for several employees, or as a historical payslip for an
 * optional process date. It also reads a report's summary and gives a default output folder. The
 * host is IDisposable, so whoever creates it disposes it once exports finish.
 */
namespace QuaviTia.Payroll.Employees.HR.Domain
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using QuaviTia.Payroll.Shared.Domain;

    public interface IReportingHostService : IDisposable
    {
        string GetDefaultReportOutputFolder();

        ReportSummary GetReportSummary(string reportPath);

        Task<ReportExportResults> ExportReportAsync(int employeeReference, string reportLayoutPath, CompanyDetails companyDetails, short userRef, string dbPath, string outputPath = "");

        /// <summary>
        /// The split flag is off unless asked for, and outputPath, like the single-employee
        /// overload, falls back to an empty string.
        /// </summary>
        Task<ReportExportResults> ExportReportAsync(IReadOnlyCollection<int> employeeReferences, string reportLayoutPath, CompanyDetails companyDetails, short userRef, string dbPath, bool split = false, string outputPath = "");

        Task<ReportExportResults> ExportHistoricalPayslipAsync(int empRef, string reportLayoutPath, DateTime? processDate, short userRef, string dbPath, string outputPath = "");

        /// <summary>
        /// Sets whether a warning dialog is shown, for calls made afterwards.
        /// </summary>
        void SetWarningDialog(bool showWarningDialog);
    }
}
