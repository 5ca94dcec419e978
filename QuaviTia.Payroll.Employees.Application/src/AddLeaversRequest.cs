/*
 * A MediatR request that carries a list of Person records, stored exactly as passed, and is
 * answered by an AddLeaversResponse.
 */
using MediatR;
using QuaviTia.Payroll.Domain.Core.Model;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.Application
{
    public class AddLeaversRequest : IRequest<AddLeaversResponse>
    {
        public List<Person> People { get; }

        public AddLeaversRequest(List<Person> people)
        {
            People = people;
        }
    }
}
