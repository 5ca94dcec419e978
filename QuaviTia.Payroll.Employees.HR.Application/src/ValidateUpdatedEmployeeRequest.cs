using MediatR;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    /// <summary>
    /// Validates an employee update as the user edited it before import.
    /// </summary>
    public class ValidateUpdatedEmployeeRequest : IRequest<ValidateUpdatedEmployeeResponse>
    {
        public ValidateUpdatedEmployeeRequest(Person person)
        {
            Person = person;
        }

        public Person Person { get; }
    }
}
