using System;
using System.Collections.Concurrent;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using SDK.DomainServices.Interfaces;
using NHibernate;
using NHibernate.Linq;

namespace SDK.Persistence.nHibernate
{
    /// <summary>
    /// Provides a customised NHibernate session that allows multiple
    /// threads to access data at the same time.
    /// </summary>
    public class ThreadedSession : IThreadedSession
    {
        private IStatelessSession _rootSession;

        // Scale appropriately
        private const int PoolSize = 16;

        #region Fields
        private readonly ISessionFactory _factory;
        private ITaskParalleliser _paralleliser;

        // Use the cache to track created sessions per thread
        private readonly ConcurrentDictionary<int, IStatelessSession> _threadedSessions =
            new ConcurrentDictionary<int, IStatelessSession>();

        // Object pool to reuse sessions over tasks
        private readonly ObjectPool<IStatelessSession> _pool;
        #endregion

        #region ThreadedSession
        public ThreadedSession(ISessionFactory factory)
        {
            // The pool is created before the factory is assigned; this works because Reset only
            // clears the pool and does not create sessions.
            _pool = new ObjectPool<IStatelessSession>(
                GeneratePoolItem,
                ResetPoolItem,
                TeardownPoolItem,
                PoolSize);
            _factory = factory;
            Reset();
        }

        #endregion

        #region IThreadedSession

        public IDbConnection Connection
        {
            get { return Session.Connection; }
        }

        public ITransactionWrapper Transaction
        {
            get { var transaction = Session.GetCurrentTransaction(); return transaction == null ? null : new TransactionWrapper(transaction); }
        }

        public bool IsOpen
        {
            get { return Session.IsOpen; }
        }

        public bool IsConnected
        {
            get { return Session.IsConnected; }
        }

        public void Close()
        {
            Session.Close();
        }

        public object Insert(object entity)
        {
            // Any code running inside a Task counts as a task thread, so writes throw there, even
            // outside the paralleliser.
            if(OnTaskThread)
            {
                throw new NotSupportedException("Cannot write to the database on a thread");
            }

            return  Session.Insert(entity);
        }

        public void Update(object entity)
        {
            if (OnTaskThread)
            {
                throw new NotSupportedException("Cannot write to the database on a thread");
            }

            Session.Update(entity);
        }

        public void Delete(object entity)
        {
            if (OnTaskThread)
            {
                throw new NotSupportedException("Cannot write to the database on a thread");
            }

            Session.Delete(entity);
        }

        public T Get<T>(object id)
        {
            return Session.Get<T>(id);
        }

        public IQueryable<T> Query<T>()
        {
            return Session.Query<T>();
        }

        public ITransactionWrapper BeginTransaction()
        {
            return new TransactionWrapper(Session.BeginTransaction());
        }

        public void RegisterParalleliser(ITaskParalleliser paralleliser)
        {
            _paralleliser = paralleliser;
            // Handlers are only added, never removed, so registering the same paralleliser twice
            // subscribes twice.
            if (_paralleliser != null)
            {
                _paralleliser.ParallelStartedEvent += ParalleliserParallelStartedEvent;
                _paralleliser.TaskCompletedEvent += ParalleliserTaskCompletedEvent;
                _paralleliser.ParallelCompletedEvent += ParalleliserParallelCompletedEvent;
            }
        }

        private void ParalleliserParallelStartedEvent(uint poolCount)
        {
            // Sessions are cleared before the pool is resized, so a parallel run starts with no
            // sessions carried over from the last one.
            Reset();
            // Resize pool to number of anticpated number of concurrent tasks
            _pool.Resize(poolCount);
        }

        private void ParalleliserTaskCompletedEvent(int taskId)
        {
            // Return the session to the pool if it is in there
            IStatelessSession session;
            // Task ids are reused by the runtime, so the mapping is removed when a task completes
            // to keep a later task from getting a stale session.
            _threadedSessions.TryRemove(taskId, out session);
            if(session != null)
            {
                _pool.Return(session);
            }
        }

        private void ParalleliserParallelCompletedEvent(bool cancelled)
        {
            // Tears down and disposes every pooled session after a run; sessions still held by
            // tasks that did not complete remain open.
            Reset();
        }
        #endregion

        #region Support
        private void Reset()
        {
            _threadedSessions.Clear();
            _pool.Clear();
        }

        private IStatelessSession GeneratePoolItem()
        {
            return _factory.OpenStatelessSession();
        }

        private IStatelessSession ResetPoolItem(IStatelessSession item)
        {
            return item;
        }

        private IStatelessSession TeardownPoolItem(IStatelessSession item)
        {
            return item;
        }

        private bool OnTaskThread
        {
            get { return SessionId.HasValue;  }
        }

        /// <summary>
        /// Get next available session from pool
        /// This will block until one is available
        /// </summary>
        /// <returns>As session</returns>
        private IStatelessSession GetSessionFromPool(int id)
        {
            // Block if pool exhausted
            return _pool.Take();
        }

        private IStatelessSession GetOrCreateRoot()
        {
            // Created lazily once and reused for every call made outside a task.
            return _rootSession ?? (_rootSession = _factory.OpenStatelessSession());
        }
        #endregion

        /// <summary>
        /// Rather than share a single NHibernate session across all async methods
        /// create and destroy them as needed
        /// </summary>
        private IStatelessSession Session
        {
            get
            {
                // Are the tasks being called from the main thread, if so return the main session
                int? id = SessionId;
                // Currently running inside an async task, so use a session from the pool
                return id != null ? _threadedSessions.GetOrAdd(id.Value, GetSessionFromPool) : GetOrCreateRoot();
            }
        }

        /// <summary>
        /// Task provides an ID of the calling code, if that is the root/main thread
        /// then the value returned will be null
        /// </summary>
        private int? SessionId
        {
            // Task.CurrentId is null outside a task, and this is what separates root calls from
            // pooled ones.
            get { return Task.CurrentId; }
        }
    }
}
