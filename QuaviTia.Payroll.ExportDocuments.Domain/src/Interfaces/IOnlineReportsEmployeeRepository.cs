/*
 * Repository contract for OnlineReportsEmployee keyed by int, adding a parameterless async
 * GetAllAsync that yields an IQueryable over the records.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using System.Linq;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.ExportDocuments.Domain.Interfaces
{
    public interface IOnlineReportsEmployeeRepository : IRepository<OnlineReportsEmployee, int>, IReadRepository<OnlineReportsEmployee, int>
    {
        Task<IQueryable<OnlineReportsEmployee>> GetAllAsync();
    }
}
