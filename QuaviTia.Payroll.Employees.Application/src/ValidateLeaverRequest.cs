/*
 * A request that carries one Person, answered by ValidateLeaverResponse.
 */
using MediatR;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.Application
{
    public class ValidateLeaverRequest : IRequest<ValidateLeaverResponse>
    {
        public Person Person { get; }

        public ValidateLeaverRequest(Person person)
        {
            Person = person;
        }
    }
}
