/*
 * MediatR request carrying the cache absences to put in the import cache; its handler clears the
 * cache first.
 */
using MediatR;
using QuaviTia.Payroll.Absence.Application.Responses;
using QuaviTia.Payroll.Absence.Domain.Model;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Absence.Application.Requests
{
    public class AddEmployeeAbsencesToImportCacheRequest : IRequest<AddEmployeeAbsencesToImportCacheResponse>
    {
        public IList<CacheEmployeeAbsence> EmployeeAbsences { get; set; }
    }
}
