/*
 * Result of a service status update, listing the absences the service returned as updated.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Employees.HR.Domain;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class UpdateAbsenceStatusInServiceAsyncResponse : BaseResponse
    {
        public List<CacheEmployeeAbsence> UpdatedEmployeeAbsences { get; set; }
    }
}
