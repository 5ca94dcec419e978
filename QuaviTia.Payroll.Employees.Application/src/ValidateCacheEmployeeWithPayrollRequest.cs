/*
 * A request that carries two Person objects, a cached one and a payroll one, answered by
 * ValidateCacheEmployeeWithPayrollResponse.
 */
using MediatR;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.Application
{
    public class ValidateCacheEmployeeWithPayrollRequest : IRequest<ValidateCacheEmployeeWithPayrollResponse>
    {
        public Person CacheEmployee { get; }
        public Person PayrollEmployee { get; }
        public ValidateCacheEmployeeWithPayrollRequest(Person cacheEmployee, Person payrollEmployee)
        {
            CacheEmployee = cacheEmployee;
            PayrollEmployee = payrollEmployee;
        }
    }
}
