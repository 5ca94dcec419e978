using System.Threading.Tasks;

namespace QuaviTia.Common.Domain.Logic.Interfaces.Persistence
{
    /// <summary>
    /// Stores entities: each write is saved when the call returns. Update returns whether a
    /// stored entity was changed, UpdateAsync the number of rows written.
    /// </summary>
    public interface IRepository<T> : IReadRepository<T>
    {
        void Add(T entity);

        Task AddAsync(T entity);

        void Remove(T entity);

        Task RemoveAsync(T entity);

        bool Update(T entity);

        Task<int> UpdateAsync(T entity);
    }

    /// <summary>
    /// A repository whose entities are keyed by TKey.
    /// </summary>
    public interface IRepository<T, TKey> : IRepository<T>
    {
    }
}
