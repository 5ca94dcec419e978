/*
 * Result of a status update in the service, listing the cache absences updated; null until a
 * handler sets it.
 */
using System.Collections.Generic;
using QuaviTia.Payroll.Absence.Domain.Model;
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Absence.Application.Responses
{
    public class UpdateAbsenceStatusInServiceAsyncResponse : BaseResponse
    {
        public List<CacheEmployeeAbsence> UpdatedEmployeeAbsences { get; set; }
    }
}
