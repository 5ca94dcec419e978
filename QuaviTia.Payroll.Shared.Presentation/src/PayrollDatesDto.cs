/*
 * Groups the payroll process date, tax-year bounds and tax month and week; internal setters let
 * only same-assembly code fill them.
 */
namespace QuaviTia.Payroll.Shared.Presentation 
{
    using System;

    public class PayrollDatesDto
    {
        public DateTime? ProcessDate { get; internal set; }
        public DateTime? StartOfTaxYear { get; internal set; }
        public DateTime? EndOfTaxYear { get; internal set; }
        public int TaxMonth { get; internal set; }
        public int TaxWeek { get; internal set; }
    }
}
