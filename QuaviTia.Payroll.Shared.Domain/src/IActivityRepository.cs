/*
 * A storage contract for Activity records: a queryable view, plus asynchronous add and remove.
 */
using System.Linq;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Shared.Domain
{
    public interface IActivityRepository
    {
        IQueryable<Activity> GetAll();

        Task AddAsync(Activity entity);

        Task RemoveAsync(Activity entity);
    }
}
