/*
 * Holds per-employee upload, login, timesheet and wage verification settings, reached from
 * SgtblEmployeeDetails through a single navigation and pointing back through ReferenceNavigation;
 * every flag is bool?, so null differs from false.
 */
using System;
using System.Diagnostics.CodeAnalysis;


namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// This Entity is for QuaviTia Payroll Database Table SGTblEmployeeDocumentHosting
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SgtblEmployeeDocumentHosting
    {
        public int Reference { get; set; }
        public bool? Upload { get; set; }
        public string Login { get; set; }
        public bool? EnableTimesheets { get; set; }
        public DateTime? TimesheetsImportDate { get; set; }
        public bool? WageVerificationStatus { get; set; }

        public virtual SgtblEmployeeDetails ReferenceNavigation { get; set; }
    }
}
