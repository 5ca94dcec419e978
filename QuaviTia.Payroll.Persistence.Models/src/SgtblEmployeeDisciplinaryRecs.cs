/*
 * Holds one disciplinary entry for an employee: a free-text reason, action, follow-up and notes
 * over an optional date range, linked back to SgtblEmployeeDetails through ReferenceNavigation.
 */
using System;
using System.Diagnostics.CodeAnalysis;


namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// This Entity is for QuaviTia Payroll Database Table SGTblEmployeeDisciplinaryRecs
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SgtblEmployeeDisciplinaryRecs
    {
        public int Instance { get; set; }
        public int Reference { get; set; }
        public DateTime? EffectiveFrom { get; set; }
        /// <summary>
        /// Nothing here checks that EndDate falls on or after EffectiveFrom.
        /// </summary>
        public DateTime? EndDate { get; set; }
        public string Reason { get; set; }
        public string ActionTaken { get; set; }
        public string FollowUpAction { get; set; }
        public string Notes { get; set; }

        public virtual SgtblEmployeeDetails ReferenceNavigation { get; set; }
    }
}
