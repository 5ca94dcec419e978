/*
 * Contract for checks on payroll people: validating payment frequencies across employees to
 * import, validating one person, and counting active employees, optionally for a process date.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.Employees.HR.Presentation;

public interface IPayrollPersonController : IBaseController
{
    IResult<PaymentFrequencyValidationStatus> ValidatePaymentFrequencies(IList<PersonDto> employeesToImport);
    Task<IResult<int>> CountActiveEmployeesAsync(DateTime? processDate);
    IResult<ICollection<IValidationResultHolder>> ValidatePerson(PersonDto personDto);
}
