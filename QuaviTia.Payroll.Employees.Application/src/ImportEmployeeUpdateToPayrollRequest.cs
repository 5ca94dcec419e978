using MediatR;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Imports one employee update from the import cache into payroll.
    /// </summary>
    public class ImportEmployeeUpdateToPayrollRequest : IRequest<ImportEmployeeUpdateToPayrollResponse>
    {
        public ImportEmployeeUpdateToPayrollRequest(Person person)
        {
            Person = person;
        }

        public Person Person { get; }
    }
}
