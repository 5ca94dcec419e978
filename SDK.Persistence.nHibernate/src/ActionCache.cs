using System;
using System.Collections.Generic;
using System.Linq;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.Persistence.nHibernate
{
    /// <summary>
    /// Keeps the results of the queries a repository manager runs, keyed by cache identifier, so
    /// an equivalent query returns the stored result instead of running again. The cache lives with
    /// one repository manager, so everything it holds is local to that manager. When the manager
    /// reports an add, update or remove, the results for that entity type are dropped, so a later
    /// read sees the write.
    /// </summary>
    public class ActionCache : IActionCache
    {
        private readonly IProfiler _profiler;
        private readonly List<KeyValuePair<ICacheIdentifier, object>> _entries = new List<KeyValuePair<ICacheIdentifier, object>>();
        private bool _enabled = true;

        public ActionCache(IProfiler profiler, IRepositoryManager repositoryManager)
        {
            _profiler = profiler;
            repositoryManager.DatabaseModifiedEvent += (sender, args) => FlushEntityType(args.BaseType);
        }

        public event CacheFlushed CacheFlushedEvent;
        public event CacheInvoked CacheInvokedEvent;

        public void Enable(bool enable)
        {
            _enabled = enable;
            if (!enable)
            {
                FlushEverything();
            }
        }

        public T Add<T>(ICacheIdentifier identifier, Func<T> action) where T : IEntity
        {
            return (T)Get(identifier, () => action());
        }

        public ICollection<T> Add<T>(ICacheIdentifier identifier, Func<ICollection<T>> action) where T : IEntity
        {
            return (ICollection<T>)Get(identifier, () => action());
        }

        public void FlushEverything()
        {
            Flush(FlushType.Everything);
        }

        /// <summary>
        /// Global entities are not held here (see the class summary), so nothing is removed.
        /// </summary>
        public void FlushGlobalEntities()
        {
            OnFlushed(FlushType.GlobalEntities, 0);
        }

        public void FlushLocalEntities()
        {
            Flush(FlushType.LocalEntities);
        }

        private object Get(ICacheIdentifier identifier, Func<object> action)
        {
            if (!_enabled)
            {
                return action();
            }

            foreach (var entry in _entries.Where(e => e.Key.Equivalent(identifier)))
            {
                _profiler.AddSingleDescription(() => "Cached: " + identifier);
                if (CacheInvokedEvent != null)
                {
                    CacheInvokedEvent(identifier);
                }
                return entry.Value;
            }

            var result = action();
            _entries.Add(new KeyValuePair<ICacheIdentifier, object>(identifier, result));
            return result;
        }

        /// <summary>
        /// The entity type is the first type argument of the CacheIdentifier that Repository builds.
        /// </summary>
        private void FlushEntityType(Type entityType)
        {
            int count = _entries.RemoveAll(e => e.Key.GetType().GetGenericArguments()[0] == entityType);
            OnFlushed(FlushType.SingleEntity, count);
        }

        private void Flush(FlushType flushType)
        {
            int count = _entries.Count;
            _entries.Clear();
            OnFlushed(flushType, count);
        }

        private void OnFlushed(FlushType flushType, int count)
        {
            if (CacheFlushedEvent != null)
            {
                CacheFlushedEvent(flushType, count);
            }
        }
    }
}
