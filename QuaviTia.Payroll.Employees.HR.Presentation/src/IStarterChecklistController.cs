/*
 * Contract for working out a tax code from a starter checklist, given an emergency tax code as a
 * string.
 */
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.Employees.HR.Presentation;

public interface IStarterChecklistController : IBaseController
{
    IResult<TaxCodeDto> CalculateTaxCode(StarterChecklistDto starterChecklist, string emergencyTaxCode);
}
