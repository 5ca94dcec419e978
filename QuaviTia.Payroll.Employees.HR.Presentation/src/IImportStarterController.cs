/*
 * Contract for importing one cached starter into payroll, given an authentication token and the
 * person's data.
 */
using System.Threading.Tasks;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.Employees.HR.Presentation;

public interface IImportStarterController : IBaseController
{
    Task<IResult> ImportStarterAsync(string authenticationToken, PersonDto cacheEmployeeDto);
}
