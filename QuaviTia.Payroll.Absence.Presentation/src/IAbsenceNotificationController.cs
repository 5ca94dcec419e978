/*
 * Declares operations to list an employee's payroll absences by integer reference, set their
 * actioned flags, and delete them by Guid id.
 */
using QuaviTia.Payroll.Absence.Presentation.Dto;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Absence.Presentation
{
    public interface IAbsenceNotificationController : IBaseController
    {
        Task<IResult<IList<PayrollEmployeeAbsenceDto>>> GetAsync(int employeeReference);
        Task<IResult> UpdateAbsences(IList<AbsenceActionDto> absencesToAction);
        /// <summary>
        /// Ids here are Guids, while AbsenceActionDto carries its id as a string.
        /// </summary>
        Task<IResult> DeleteAbsences(IList<Guid> absenceIds);
    }
}
