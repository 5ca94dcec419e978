/*
 * Carries the employee updates that the add handler passes unchanged to the repository's add call.
 */
using MediatR;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Employees.HR.Domain;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class AddImportCachePersonRequest : IRequest<AddImportCachePersonResponse>
    {
        public IList<EmployeeUpdate> PeopleToAdd { get; set; }
    }
}
