/*
 * MediatR request listing the cached absences to remove, answered by
 * DeleteAbsencesFromCacheAsyncResponse.
 */
using MediatR;
using QuaviTia.Payroll.Employees.HR.Domain;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class DeleteAbsencesFromCacheAsyncRequest : IRequest<DeleteAbsencesFromCacheAsyncResponse>
    {
        public IList<CacheEmployeeAbsence> EmployeeAbsencesToDelete { get; set; }
    }
}
