/*
 * Contract for employee updates: listing them, validating a single update, comparing a cached
 * employee with payroll, and importing or rejecting a batch with an authentication token.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using FluentValidation.Results;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.Employees.HR.Presentation;

public interface IUpdateEmployeesController : IBaseController
{
    IResult<IList<CombinedEmployeeDto>> Get(DateTime? overrideDate = null);
    /// <summary>
    /// Unlike the starter and leaver versions, which return a string, this comparison returns a
    /// FluentValidation ValidationResult.
    /// </summary>
    IResult<ValidationResult> ValidateCacheEmployeeWithPayroll(PersonDto cacheEmployee, PersonDto payrollEmployee = null);
    Task<IResult<IList<int>>> ImportEmployeeUpdatesToPayrollAsync(string authenticationToken, IList<PersonDto> updates);
    Task<IResult<IList<int>>> RejectEmployeeUpdatesToPayrollAsync(string authenticationToken, IList<PersonDto> updatesToReject);
    IResult<ICollection<IValidationResultHolder>> ValidateEmployeeUpdate(PersonDto personDto);
}
