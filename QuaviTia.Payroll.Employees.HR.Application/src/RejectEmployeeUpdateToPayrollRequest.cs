using MediatR;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    /// <summary>
    /// Rejects one employee update: payroll keeps its record and the HR service is set back to it.
    /// </summary>
    public class RejectEmployeeUpdateToPayrollRequest : IRequest<RejectEmployeeUpdateToPayrollResponse>
    {
        public RejectEmployeeUpdateToPayrollRequest(Person person, string authenticationToken)
        {
            Person = person;
            AuthenticationToken = authenticationToken;
        }

        public Person Person { get; }

        public string AuthenticationToken { get; }
    }
}
