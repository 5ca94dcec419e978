using MediatR;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    /// <summary>
    /// Imports one employee update from the HR import cache into payroll.
    /// </summary>
    public class ImportEmployeeUpdateToPayrollRequest : IRequest<ImportEmployeeUpdateToPayrollResponse>
    {
        public ImportEmployeeUpdateToPayrollRequest(Person person, string authenticationToken)
        {
            Person = person;
            AuthenticationToken = authenticationToken;
        }

        public Person Person { get; }

        public string AuthenticationToken { get; }
    }
}
