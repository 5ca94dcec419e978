/*
 * Carries the employee updates that the delete handler passes unchanged to the repository's remove
 * call.
 */
using MediatR;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Employees.HR.Domain;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class DeleteImportCachePersonAsyncRequest : IRequest<DeleteImportCachePersonAsyncResponse>
    {
        public IList<EmployeeUpdate> PeopleToDelete { get; set; }
    }
}
