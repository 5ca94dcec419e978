/*
 * Holds one dated tax code entry. Reference stores the employee key and ReferenceNavigation the
 * linked SgtblEmployeeDetails object, and nothing here ties the two together.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public class SgtblTaxCodeHistory
    {
        public int Id { get; set; }
        public int? Reference { get; set; }
        public DateTime? TaxCodeDate { get; set; }
        public string TaxCode { get; set; }
        public bool? Wk1BasisFlag { get; set; }

        public virtual SgtblEmployeeDetails ReferenceNavigation { get; set; }
    }
}
