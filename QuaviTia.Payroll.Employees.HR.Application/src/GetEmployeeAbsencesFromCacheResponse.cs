/*
 * Result listing the combined absences read from the cache.
 */
using QuaviTia.Payroll.Application.Common;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class GetEmployeeAbsencesFromCacheResponse : BaseResponse
    {
        /// <summary>
        /// The list starts empty, so a response with no matches holds an empty list rather than
        /// null unless a caller replaces it.
        /// </summary>
        public GetEmployeeAbsencesFromCacheResponse()
        {
            CombinedEmployeeAbsences = new List<CombinedEmployeeAbsence>();
        }

        public IList<CombinedEmployeeAbsence> CombinedEmployeeAbsences { get; set; }
    }
}
