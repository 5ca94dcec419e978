/*
 * Declares a calculator that derives a tax code from a P45 form and optional start date.
 */
using System;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.Employees.Presentation
{
    public interface IP45TaxCodeCalculator
    {
        TaxCodeDto CalculateTaxCode(P45Dto form, DateTime? startDate);
    }
}
