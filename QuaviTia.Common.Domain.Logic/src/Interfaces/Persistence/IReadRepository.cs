using System.Linq;
using System.Threading.Tasks;

namespace QuaviTia.Common.Domain.Logic.Interfaces.Persistence
{
    /// <summary>
    /// Reads a set of entities as a query that the caller can still filter before it runs.
    /// </summary>
    public interface IReadRepository<T>
    {
        IQueryable<T> GetAll();
    }

    /// <summary>
    /// Reads one entity by its key; null when no entity has that key.
    /// </summary>
    public interface IReadRepository<T, TKey> : IReadRepository<T>
    {
        T Get(TKey id);

        Task<T> GetAsync(TKey id);
    }
}
