/*
 * Tax-year bounds and period numbers derived from one process date, all left null or zero when no
 * date exists.
 */
using System;

namespace QuaviTia.Payroll.Shared.Domain
{
    public sealed class PayrollDates
    {
        public DateTime? ProcessDate { get; set; }
        public DateTime? StartOfTaxYear { get; set; }
        public DateTime? EndOfTaxYear { get; set; }
        public int TaxMonth { get; set; }
        public int TaxWeek { get; set; }
    }
}
