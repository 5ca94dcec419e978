using MediatR;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Rejects one employee update from the import cache: payroll keeps its record.
    /// </summary>
    public class RejectEmployeeUpdateToPayrollRequest : IRequest<RejectEmployeeUpdateToPayrollResponse>
    {
        public RejectEmployeeUpdateToPayrollRequest(Person person)
        {
            Person = person;
        }

        public Person Person { get; }
    }
}
