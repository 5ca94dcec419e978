using MediatR;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Validates an employee update as the user edited it, before it goes into the update cache.
    /// </summary>
    public class ValidateUpdatedEmployeeRequest : IRequest<ValidateUpdatedEmployeeResponse>
    {
        public Person Person { get; }

        public ValidateUpdatedEmployeeRequest(Person person)
        {
            Person = person;
        }
    }
}
