/*
 * MediatR request carrying the cache absences to delete; its response lists the deleted absences.
 */
using System.Collections.Generic;
using MediatR;
using QuaviTia.Payroll.Absence.Application.Responses;
using QuaviTia.Payroll.Absence.Domain.Model;

namespace QuaviTia.Payroll.Absence.Application.Requests
{
    public class DeleteAbsencesFromCacheAsyncRequest : IRequest<DeleteAbsencesFromCacheAsyncResponse>
    {
        public IList<CacheEmployeeAbsence> EmployeeAbsencesToDelete { get; set; }
    }
}
