using MediatR;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    /// <summary>
    /// Checks that a cached employee update has a payroll record to change.
    /// </summary>
    public class ValidateUpdatedCacheEmployeeWithPayrollRequest : IRequest<ValidateUpdatedCacheEmployeeWithPayrollResponse>
    {
        public ValidateUpdatedCacheEmployeeWithPayrollRequest(Person cacheEmployee, Person payrollEmployee)
        {
            CacheEmployee = cacheEmployee;
            PayrollEmployee = payrollEmployee;
        }

        public Person CacheEmployee { get; }

        public Person PayrollEmployee { get; }
    }
}
