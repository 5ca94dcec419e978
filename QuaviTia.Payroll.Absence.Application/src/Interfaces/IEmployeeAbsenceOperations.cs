/*
 * Declares the service calls for reading employee absences and for changing an absence's status;
 * each takes an optional result object that defaults to null.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using QuaviTia.Payroll.Absence.Domain.Model;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Absence.Application.Interfaces
{
    public interface IEmployeeAbsenceOperations
    {
        Task<IResult<List<CacheEmployeeAbsence>>> GetEmployeeAbsencesAsync(GetEmployeeAbsenceRequest request,
            Result<List<CacheEmployeeAbsence>> result = null);
        
        Task<IResult> UpdateEmployeeAbsenceStatusAsync(UpdateEmployeeAbsenceStatusRequest request,
            Result result = null);
    }
}
