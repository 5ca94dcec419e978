/*
 * Declares a cache that takes entity-producing delegates keyed by an ICacheIdentifier, can be
 * switched by Enable, is flushed wholly or by global or local scope, and raises events on flush
 * and invocation.
 */
using System;
using System.Collections.Generic;

namespace SDK.DomainServices.Interfaces
{
    public interface IActionCache
    {
        void Enable(bool enable);
        T Add<T>(ICacheIdentifier identifier, Func<T> action) where T : IEntity;
        ICollection<T> Add<T>(ICacheIdentifier identifier, Func<ICollection<T>> action) where T : IEntity;
        void FlushEverything();
        void FlushGlobalEntities();
        void FlushLocalEntities();

        event CacheFlushed CacheFlushedEvent;
        event CacheInvoked CacheInvokedEvent;
    }
}
