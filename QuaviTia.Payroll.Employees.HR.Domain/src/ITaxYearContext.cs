/*
 * Supplies the emergency tax code, tax year start and end dates, and processing date.
 */
namespace QuaviTia.Payroll.Employees.HR.Domain
{
    using System;

    public interface ITaxYearContext
    {
        string EmergencyTaxCode { get; }

        DateTime StartOfTaxYear { get; }

        DateTime EndOfTaxYear { get; }

        DateTime ProcessDate { get; }
    }
}
