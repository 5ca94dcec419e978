/*
 * Contract for reading an employee's payroll absences by employee reference, applying actions to a
 * list of absences, and deleting absences by Guid id.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Employees.HR.Presentation;

public interface IAbsenceNotificationController : IBaseController
{
    Task<IResult<IList<PayrollEmployeeAbsenceDto>>> GetAsync(int employeeReference);
    Task<IResult> UpdateAbsences(IList<AbsenceActionDto> absencesToAction);
    Task<IResult> DeleteAbsences(IList<Guid> absenceIds);
}
