/*
 * Storage contract for online-report employees keyed by int, with an asynchronous query over all
 * of them.
 */
using System.Linq;
using System.Threading.Tasks;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public interface IOnlineReportsEmployeeRepository : IRepository<OnlineReportsEmployee, int>
    {
        Task<IQueryable<OnlineReportsEmployee>> GetAllAsync();
    }
}
