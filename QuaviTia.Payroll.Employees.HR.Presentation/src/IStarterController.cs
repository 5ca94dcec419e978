/*
 * Contract for listing starters as combined employee data, optionally as of an override date, and
 * comparing a cached employee with an optional payroll employee.
 */
using System;
using System.Collections.Generic;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.Employees.HR.Presentation;

public interface IStarterController : IBaseController
{
    IResult<IList<CombinedEmployeeDto>> Get(DateTime? overrideDate = null);

    IResult<string> ValidateCacheEmployeeWithPayroll(PersonDto cacheEmployee, PersonDto payrollEmployee = null);
}
