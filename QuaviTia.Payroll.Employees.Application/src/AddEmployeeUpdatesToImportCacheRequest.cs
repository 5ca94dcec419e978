using System.Collections.Generic;
using MediatR;
using QuaviTia.Payroll.Domain.Core.Model.UpdateEmployee;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Keeps employee updates fetched from the online service in the import cache.
    /// </summary>
    public class AddEmployeeUpdatesToImportCacheRequest : IRequest<AddEmployeeUpdatesToImportCacheResponse>
    {
        public AddEmployeeUpdatesToImportCacheRequest(IList<EmployeeUpdate> employeeUpdates)
        {
            EmployeeUpdates = employeeUpdates;
        }

        public IList<EmployeeUpdate> EmployeeUpdates { get; }
    }
}
