using System;
using System.Collections.Generic;
using MediatR;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    /// <summary>
    /// Removes the employees' updates from the HR import cache.
    /// </summary>
    public class RemoveEmployeeUpdatesFromImportCacheRequest : IRequest<RemoveEmployeeUpdatesFromImportCacheResponse>
    {
        public RemoveEmployeeUpdatesFromImportCacheRequest(IList<Guid> employeeIds)
        {
            EmployeeIds = employeeIds;
        }

        public IList<Guid> EmployeeIds { get; }
    }
}
