/*
 * Result of a cache deletion, carrying a DeletedEmployeeAbsences list alongside the BaseResponse
 * outcome.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Employees.HR.Domain;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class DeleteAbsencesFromCacheAsyncResponse : BaseResponse
    {
        public List<CacheEmployeeAbsence> DeletedEmployeeAbsences { get; set; }
    }
}
