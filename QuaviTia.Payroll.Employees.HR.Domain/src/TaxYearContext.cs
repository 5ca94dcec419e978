/*
 * An immutable ITaxYearContext, such as P45TaxCodeCalculator reads for the emergency code and
 * tax-year start. The constructor stores its arguments without checking them.
 */
using System;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public sealed class TaxYearContext : ITaxYearContext
    {
        public TaxYearContext(string emergencyTaxCode, DateTime startOfTaxYear, DateTime endOfTaxYear, DateTime processDate)
        {
            EmergencyTaxCode = emergencyTaxCode;
            StartOfTaxYear = startOfTaxYear;
            EndOfTaxYear = endOfTaxYear;
            ProcessDate = processDate;
        }

        public string EmergencyTaxCode { get; }
        public DateTime StartOfTaxYear { get; }
        public DateTime EndOfTaxYear { get; }
        public DateTime ProcessDate { get; }
    }
}
