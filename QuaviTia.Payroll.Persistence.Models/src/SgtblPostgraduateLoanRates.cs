/*
 * Holds one rate row keyed by an int Reference: a tax-year end, a start date, a threshold and a
 * rate, each nullable.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public class SgtblPostgraduateLoanRates
    {
        public int Reference { get; set; }
        public DateTime? EndOfTaxYear { get; set; }
        public DateTime? ValidFrom { get; set; }
        public double? Pglrthreshold { get; set; }
        public double? Pglrrate { get; set; }
    }
}
