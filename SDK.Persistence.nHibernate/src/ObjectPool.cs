using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace SDK.Persistence.nHibernate
{
    /// <summary>
    /// A bounded blocking pool. Its slots start empty and are only filled with created items when
    /// taken, so items are built lazily.
    /// </summary>
    public class ObjectPool<T> : IDisposable where T : class
    {
        private BlockingCollection<PoolItem> _pool;
        private uint _poolSize;

        private readonly Func<T> _generatePoolItem;
        private readonly Func<T, T> _resetPoolItem;
        private readonly Func<T, T> _teardownPoolItem;

        public ObjectPool(
            Func<T> generatePoolItem,
            Func<T, T> resetPoolItem,
            Func<T, T> teardownPoolItem,
            uint defaultPoolSize)
        {
            _generatePoolItem = generatePoolItem;
            _resetPoolItem = resetPoolItem;
            _teardownPoolItem = teardownPoolItem;

            Resize(defaultPoolSize, true);
        }

        /// <summary>
        /// Creates or destroys object so that the resultant pool is the specified size
        /// If you only need to change the size on some occasions, set force to false
        /// and only if the size has been cange will the data been rebuilt
        /// </summary>
        public void Resize(uint size, bool force = false)
        {
            // Rebuilding drops the old collection without tearing down the items in it; Clear
            // tears them down first and then calls this.
            if (force || _poolSize != size || _pool == null)
            {
                _poolSize = size;

                if (_pool != null)
                {
                    _pool.Dispose();
                    _pool = null;
                }

                // The capacity equals the size; Return disposes an item that finds the pool
                // already full, for example one that was never taken.
                _pool = new BlockingCollection<PoolItem>((int)_poolSize);
                // Fills every slot with an empty placeholder, so the first size takes succeed and
                // create their items on demand.
                for (int count = 0; count < _poolSize; count++)
                {
                    _pool.Add(new PoolItem());
                }
            }
        }

        /// <summary>
        /// Returns an item to the pool, this sets it back for reuse
        /// </summary>
        public void Return(T item)
        {
            PoolItem poolItem = new PoolItem { Item = item };

            if (_resetPoolItem != null)
            {
                poolItem.Item = _resetPoolItem(poolItem.Item);
            }

            // A pool refilled by Clear while this item was checked out is already full, so the
            // item is disposed rather than blocking Return for ever.
            if (!_pool.TryAdd(poolItem))
            {
                IDisposable disposable = poolItem.Item as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        /// <summary>
        /// Takes an item from the front of the pool
        /// Blocks while doing this
        /// </summary>
        public T Take()
        {
            // Blocks until a slot is free; once all slots are taken, callers wait for a Return.
            PoolItem item = _pool.Take();
            // return existing item from queue
            if (item.Item != null)
            {
                return item.Item;
            }

            // created empty instance from init factory
            return _generatePoolItem();
        }

        /// <summary>
        /// Dispose any items currently in the queue and clear pool
        /// Note we don't call the Reset method since the items are being disposed
        /// </summary>
        public void Clear()
        {
            foreach (T item in Flush())
            {
                if (_teardownPoolItem != null)
                {
                    _teardownPoolItem(item);
                }

                IDisposable disposable = item as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }

            // Resizes with force so the pool is refilled with empty slots at the same size after
            // flushing.
            Resize(_poolSize, true);
        }

        /// <summary>
        /// The method removes each item from the queue then clears the queue
        /// The method name is a bit of a misnomer; however it's basically means
        /// that each item needs to be manually "freed" as all the memory has been removed
        /// from this instance
        /// </summary>
        /// <returns>List of items removed from queue, may be empty</returns>
        private IEnumerable<T> Flush()
        {
            List<T> items = new List<T>();
            PoolItem item;
            // TryTake does not block, so only the items currently in the pool are removed; items
            // that are checked out are not included.
            while (_pool.TryTake(out item))
            {
                if (item != null && item.Item != null)
                {
                    items.Add(item.Item);
                }
            }

            return items;
        }

        private class PoolItem
        {
            public T Item { get; set; }

            public override string ToString()
            {
                return string.Format("PollItem({0})", (Item != null ? Item.ToString() : "Empty"));
            }
        }

        public void Dispose()
        {
            if (_pool != null)
            {
                _pool.Dispose();
                _pool = null;
            }
        }
    }
}
