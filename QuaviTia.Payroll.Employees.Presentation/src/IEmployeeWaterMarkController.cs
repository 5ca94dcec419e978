/*
 * Declares a controller contract for employee watermark records: fetch one for a person, list all,
 * and add asynchronously for payroll people.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.Employees.Presentation
{
    public interface IEmployeeWaterMarkController : IBaseController
    {
        IResult<EmployeeWatermarkDto> Get(PersonDto person);
        IResult<IList<EmployeeWatermarkDto>> Get();
        Task<IResult<bool>> AddAsync(IList<PersonDto> payrollEmployees);
    }
}
