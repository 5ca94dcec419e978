using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// Represents the EmployeeAppraisalRecords Entity in DB.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SgtblEmployeeAppraisalRecords
    {
        /// <summary>
        /// Appraisal record instance.
        /// </summary>
        public int Instance { get; set; }

        /// <summary>
        /// Employee reference.
        /// </summary>
        public int Reference { get; set; }
        /// <summary>
        /// All the dates are nullable, so a record can exist before any appraisal has taken place.
        /// </summary>
        public DateTime? DateOfAppraisal { get; set; }
        public DateTime? NextInterimReview { get; set; }
        public DateTime? NextAppraisal { get; set; }
        public string ReviewedBy { get; set; }
        public string Notes { get; set; }

        /// <summary>
        /// EmployeeDetails navigation property.
        /// </summary>
        public virtual SgtblEmployeeDetails ReferenceNavigation { get; set; }
    }
}
