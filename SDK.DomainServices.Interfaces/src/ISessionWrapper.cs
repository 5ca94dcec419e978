using System;
using System.Data;
using System.Linq;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// Holds the database session for the lifetime of the data layer.
    /// </summary>
    public interface ISessionWrapper
    {
        IThreadedSession Session { get; }
    }

    /// <summary>
    /// A database session that can be used from the calling thread and, for reads, from the
    /// tasks of a registered paralleliser.
    /// </summary>
    public interface IThreadedSession
    {
        IDbConnection Connection { get; }

        ITransactionWrapper Transaction { get; }

        bool IsOpen { get; }

        bool IsConnected { get; }

        void Close();

        object Insert(object entity);

        void Update(object entity);

        void Delete(object entity);

        T Get<T>(object id);

        IQueryable<T> Query<T>();

        ITransactionWrapper BeginTransaction();

        void RegisterParalleliser(ITaskParalleliser paralleliser);
    }

    public interface ITransactionWrapper : IDisposable
    {
        bool IsActive { get; }

        void Commit();

        void Rollback();
    }
}
