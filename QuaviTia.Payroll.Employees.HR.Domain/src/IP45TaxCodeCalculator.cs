/*
 * Derives an initial tax code context from a P45, optional start date and tax year.
 */
using System;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public interface IP45TaxCodeCalculator
    {
        InitialTaxCodeContext CalculateTaxCode(P45 form, DateTime? employmentStartDate, ITaxYearContext context);
    }
}
