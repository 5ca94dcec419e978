/*
 * Response listing combined employee absences, with success and messages inherited from
 * BaseResponse.
 */
using System.Collections.Generic;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Absence.Application.Aggregates;

namespace QuaviTia.Payroll.Absence.Application
{
    public class GetEmployeeAbsencesFromCacheResponse : BaseResponse
    {
        public GetEmployeeAbsencesFromCacheResponse()
        {
            // Starts as an empty list, so callers can read or add without a null check; only code
            // in this assembly can replace it.
            CombinedEmployeeAbsences = new List<CombinedEmployeeAbsence>();
        }

        public IList<CombinedEmployeeAbsence> CombinedEmployeeAbsences { get; internal set; }
    }
}
