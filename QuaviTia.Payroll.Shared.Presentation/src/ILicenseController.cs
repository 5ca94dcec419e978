/*
 * Contract for asynchronous license queries: the employee limit as an int, annual access as a bool
 * and the customer type, each wrapped in IResult.
 */
using MediatR;

using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Application;

using System.Threading.Tasks;

namespace QuaviTia.Payroll.Shared.Presentation
{
    public interface ILicenseController : IBaseController
    {
        Task<IResult<int>> GetEmployeeLimitAsync();

        Task<IResult<bool>> HasAnnualAccessAsync();

        Task<IResult<CustomerType>> GetCustomerTypeAsync();
    }
}
