using MediatR;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Pairs a cached employee update with the payroll copy, to check the update has a payroll
    /// record to change.
    /// </summary>
    public class ValidateUpdatedCacheEmployeeWithPayrollRequest : IRequest<ValidateUpdatedCacheEmployeeWithPayrollResponse>
    {
        public Person CacheEmployee { get; }
        public Person PayrollEmployee { get; }
        public ValidateUpdatedCacheEmployeeWithPayrollRequest(Person cacheEmployee, Person payrollEmployee)
        {
            CacheEmployee = cacheEmployee;
            PayrollEmployee = payrollEmployee;
        }
    }
}
