/*
 * Declares a controller that computes a tax code from a starter checklist and a supplied emergency
 * tax code.
 */
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.Employees.Presentation
{
    public interface IStarterChecklistController : IBaseController
    {
        IResult<TaxCodeDto> CalculateTaxCode(StarterChecklistDto starterChecklist, string emergencyTaxCode);
    }
}
