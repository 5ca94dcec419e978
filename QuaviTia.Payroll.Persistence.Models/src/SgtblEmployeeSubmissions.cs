/*
 * Plain data record for one employee submission. Reference and FormReference are nullable
 * integers, and ReferenceNavigation holds the related SgtblEmployeeDetails object.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public partial class SgtblEmployeeSubmissions
    {
        public int Id { get; set; }
        public int? Reference { get; set; }
        public int? FormReference { get; set; }
        public DateTime? SubmittedDate { get; set; }

        public virtual SgtblEmployeeDetails ReferenceNavigation { get; set; }
    }
}
