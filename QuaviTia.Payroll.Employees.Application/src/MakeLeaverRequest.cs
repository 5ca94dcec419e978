/*
 * A request that carries one Person, stored as given, and is answered by MakeLeaverResponse.
 */
using MediatR;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.Application
{
    public class MakeLeaverRequest : IRequest<MakeLeaverResponse>
    {
        public Person Person { get; }

        public MakeLeaverRequest(Person person)
        {
            Person = person;
        }
    }
}
