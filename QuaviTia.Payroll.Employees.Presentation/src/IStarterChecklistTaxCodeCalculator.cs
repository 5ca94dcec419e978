/*
 * Declares a calculator that derives a tax code from a starter checklist.
 */
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.Employees.Presentation
{
    public interface IStarterChecklistTaxCodeCalculator
    {
        TaxCodeDto CalculateTaxCode(StarterChecklistDto form);
    }
}
