/*
 * Contract for deleting a list of people from the import cache, with a bool carried inside the
 * result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.Employees.HR.Presentation;

public interface IImportCachePersonController : IBaseController
{
    Task<IResult<bool>> DeleteAsync(IList<PersonDto> employees);
}
