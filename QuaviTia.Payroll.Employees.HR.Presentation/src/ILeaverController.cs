/*
 * Contract for leavers: it lists combined employee data, optionally as of an override date, and
 * validates a leaver. It also compares a cached employee against payroll and imports a leaver with
 * an authentication token.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.Employees.HR.Presentation;

public interface ILeaverController : IBaseController
{
    IResult<IList<CombinedEmployeeDto>> Get(DateTime? overrideDate = null);

    IResult<ICollection<IValidationResultHolder>> ValidateLeaver(PersonDto personDto);

    IResult<string> ValidateCacheEmployeeWithPayroll(PersonDto cacheEmployee, PersonDto payrollEmployee = null);
    
    Task<IResult> ImportLeaverAsync(string authenticationToken, PersonDto cacheEmployeeDto);
}
