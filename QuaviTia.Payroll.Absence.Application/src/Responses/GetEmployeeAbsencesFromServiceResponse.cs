/*
 * Result carrying cache absences fetched from the service.
 */
using System.Collections.Generic;
using QuaviTia.Payroll.Absence.Domain.Model;
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Absence.Application.Responses
{
    public class GetEmployeeAbsencesFromServiceResponse : BaseResponse
    {
        public GetEmployeeAbsencesFromServiceResponse()
        {
            // Initialized empty, so callers see a list rather than null unless code in this
            // assembly replaces it.
            EmployeeAbsences = new List<CacheEmployeeAbsence>();
        }
        public List<CacheEmployeeAbsence> EmployeeAbsences { get; internal set; }
    }
}
