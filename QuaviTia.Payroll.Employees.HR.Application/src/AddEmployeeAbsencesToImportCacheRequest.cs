/*
 * MediatR request carrying a list of absences to add to the import cache, answered with
 * AddEmployeeAbsencesToImportCacheResponse.
 */
using MediatR;
using QuaviTia.Payroll.Employees.HR.Domain;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class AddEmployeeAbsencesToImportCacheRequest : IRequest<AddEmployeeAbsencesToImportCacheResponse>
    {
        public IList<CacheEmployeeAbsence> EmployeeAbsences { get; set; }
    }
}
