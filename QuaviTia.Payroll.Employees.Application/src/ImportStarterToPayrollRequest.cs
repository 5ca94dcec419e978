/*
 * Carries the one person that the import handler adds to payroll, watermarks and removes from the
 * import cache.
 */
using MediatR;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.Application
{
    public class ImportStarterToPayrollRequest : IRequest<ImportStarterToPayrollResponse>
    {
        public Person Person { get; }

        public ImportStarterToPayrollRequest(Person person)
        {
            Person = person;
        }
    }
}
