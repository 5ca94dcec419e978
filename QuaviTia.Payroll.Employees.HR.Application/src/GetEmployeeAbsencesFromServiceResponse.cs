/*
 * Result of a service fetch; ServiceAbsences starts as an empty list, so callers can enumerate it
 * without a null check.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Employees.HR.Domain;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class GetEmployeeAbsencesFromServiceResponse : BaseResponse
    {
        public IList<CacheEmployeeAbsence> ServiceAbsences { get; set; } = new List<CacheEmployeeAbsence>();
    }
}
