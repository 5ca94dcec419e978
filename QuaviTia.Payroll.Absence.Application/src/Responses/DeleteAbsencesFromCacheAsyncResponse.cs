/*
 * Result of deleting cache absences, listing those deleted; the list is null until a handler sets
 * it.
 */
using System.Collections.Generic;
using QuaviTia.Payroll.Absence.Domain.Model;
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Absence.Application.Responses
{
    public class DeleteAbsencesFromCacheAsyncResponse : BaseResponse
    {
        public List<CacheEmployeeAbsence> DeletedEmployeeAbsences { get; set; }   
    }
}
