/*
 * Derives an initial tax code context from a Statements value and the tax year context.
 */
namespace QuaviTia.Payroll.Employees.HR.Domain
{
    using QuaviTia.Payroll.Domain.Core.Model;

    using Statements = QuaviTia.Payroll.Common.Statements;

    public interface IStarterChecklistTaxCodeCalculator
    {
        InitialTaxCodeContext CalculateTaxCode(Statements statement, ITaxYearContext context);
    }
}
