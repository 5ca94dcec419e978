/*
 * Carries the people that AddStartersHandler writes to the employee import cache.
 */
namespace QuaviTia.Payroll.Employees.Application
{
    using System.Collections.Generic;
    using MediatR;
    using QuaviTia.Payroll.Domain.Core.Model;

    public class AddStartersRequest : IRequest<AddStartersResponse>
    {
        public List<Person> People { get; set; }
    }
}
