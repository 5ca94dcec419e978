/*
 * Holds one incoming mail message together with its category, processing state and the employee
 * identifiers it refers to.
 */
using System;

namespace QuaviTia.Payroll.ComplianceReporting.Domain
{
    public class HmrcMailItem
    {
        public string Subject { get; set; }
        public string NiNumber { get; set; }
        public DateTime IssueDate { get; set; }
        public FormCategory FormCategory { get; set; }
        public int Id { get; set; }
        public FormState FormState { get; set; }
        public string PayrollID { get; set; }
        /// <summary>
        /// Typed as object, so callers must cast it back to whatever type they stored.
        /// </summary>
        public object ESubMailItem { get; set; }
    }
}
