/*
 * Keeps a size-bounded cache in a SortedList, wrapping each value in a CacheItem that records when
 * it was last read. Adding to a full cache first evicts the CompactSize least recently read
 * entries, ordered by this class's IComparer on LastUsed. Lock and Unlock keep a count per value.
 * A locked value that is evicted leaves the list undisposed, and the Unlock that brings its count
 * to zero disposes it. All members except the indexer, ItemByValue, Clear and Dispose lock
 * SyncRoot.
 */
using System;
using System.Collections;

namespace BelneLor.Common.Collections {
    public class CacheSortedList : SortedList, IDisposable, IComparer {
        public const int DEFAULT_MAX_SIZE = 256;
        public const int DEFAULT_COMPACT_SIZE = 32;

        private int _iMaxSize;
        private int _iCompactSize;
        /// <summary>
        /// Maps a locked value to its CacheItem. It is created on the first Lock and never set back
        /// to null.
        /// </summary>
        private Hashtable _oLocked;

        public CacheSortedList() : this(0, DEFAULT_MAX_SIZE, DEFAULT_COMPACT_SIZE) {
        }
        public CacheSortedList(int capacity) : this(capacity, DEFAULT_MAX_SIZE, DEFAULT_COMPACT_SIZE) {
        }
        public CacheSortedList(int capacity, int maxSize, int compactSize) : base(capacity) {
            _iMaxSize = maxSize;
            _iCompactSize = compactSize;
        }

        /// <summary>
        /// Reads through CacheItem.Value, so each read refreshes the entry's LastUsed and pushes it
        /// back in eviction order. A missing key yields null.
        /// </summary>
        public override object this[object key] {
            get {
                CacheItem item = (CacheItem)base[key];

                if (item != null) {
                    return item.Value;
                }

                return null;
            }
        }
        public int MaxSize {
            get { return _iMaxSize; }
            set { _iMaxSize = value; }
        }
        public int CompactSize {
            get { return _iCompactSize; }
            set { _iCompactSize = value; }
        }

        /// <summary>
        /// Compaction runs only when Count equals MaxSize exactly. With the defaults, the add that
        /// finds 256 entries first drops the 32 oldest, leaving 224, then inserts the new one for
        /// 225.
        /// </summary>
        public override void Add(object key, object value) {
            lock (this.SyncRoot) {
                if (this.Count == _iMaxSize) {
                    this.Compact(_iCompactSize);
                }

                base.Add(key, new CacheItem(key, value));
            }
        }

        /// <summary>
        /// Sorts a copy of the values oldest first, then walks indices amount-1 down to 0, so
        /// exactly the amount oldest entries leave the list. Because sortList is indexed directly,
        /// amount must not exceed Count. An entry with a nonzero lock count is removed but not
        /// disposed; Unlock disposes it later.
        /// </summary>
        public void Compact(int amount) {
            lock (this.SyncRoot) {
                // we need to sort by date for all the items in the cache
                ArrayList sortList = new ArrayList(this.Values);

                // sort the list
                sortList.Sort(this);

                while ((--amount) >= 0) {
                    CacheItem item = (CacheItem)sortList[amount];

                    // release the item
                    if (item.Reference == 0) {
                        item.Dispose();
                    }

                    this.Remove(item.Key);
                }
            }
        }

        /// <summary>
        /// Finds the entry by reference identity of the value, and a value not in the cache throws.
        /// Repeated Locks stack the count, so each one needs its own Unlock.
        /// </summary>
        public void Lock(object value) {
            lock (this.SyncRoot) {
                CacheItem item = this.ItemByValue(value);
                if (item == null) {
                    Exceptions.ExceptionManager.ThrowInvalidArgumentException();
                }

                // create a locked items hash table on demand
                if (_oLocked == null) {
                    _oLocked = new Hashtable();
                }

                // up the references
                item.Reference++;

                _oLocked[value] = item;
            }
        }
        /// <summary>
        /// Throws when nothing was ever locked, when this value is not locked, or when its count is
        /// already zero. The final Unlock disposes the value only if its key has meanwhile left the
        /// cache; a value that is still cached stays alive.
        /// </summary>
        public void Unlock(object value) {
            lock (this.SyncRoot) {
                if (_oLocked == null) {
                    Exceptions.ExceptionManager.ThrowInvalidArgumentException();
                }

                // find the locked item
                CacheItem item = (CacheItem)_oLocked[value];
                if (item == null) {
                    Exceptions.ExceptionManager.ThrowInvalidArgumentException();
                }

                // validate
                if (item.Reference == 0) {
                    Exceptions.ExceptionManager.ThrowInvalidOperationException();
                }

                // down the references
                item.Reference--;

                if (item.Reference == 0) {
                    _oLocked.Remove(value);

                    // clean it up if it is no longer in the cache
                    if (base[item.Key] == null) {
                        item.Dispose();
                    }
                }
            }
        }
        public bool IsLocked(object value) {
            lock (this.SyncRoot) {
                // get out quickly if there are no locked items
                if (_oLocked == null) {
                    return false;
                }

                // if null check for any locked items
                if (value == null) {
                    return _oLocked.Count > 0;
                }

                // otherwise look for a specific item
                return _oLocked[value] != null;
            }
        }

        private CacheItem ItemByValue(object value) {
            int ndx = this.IndexOfValue(value);
            if (ndx != -1) {
                return (CacheItem)base.GetByIndex(ndx);
            }

            return null;
        }
        /// <summary>
        /// Unwraps through ValueInternal, so reading by index does not refresh LastUsed.
        /// </summary>
        public object GetByIndex(int index) {
            lock (this.SyncRoot) {
                CacheItem item = (CacheItem)base.GetByIndex(index);

                return (item == null ? null : item.ValueInternal);
            }
        }
        /// <summary>
        /// Counts positions while walking the keys in sorted order, so the result matches the
        /// SortedList index that GetByIndex expects. Keys must be strings for the foreach cast.
        /// Matching is by reference on ValueInternal, so the search leaves LastUsed untouched.
        /// </summary>
        public int IndexOfValue(object value) {
            lock (this.SyncRoot) {
                int ndx = 0;
                int ret = -1;

                ICollection keys = this.Keys;

                foreach (string key in keys) {
                    if (((CacheItem)base[key]).ValueInternal == value) {
                        ret = ndx; 
                        break;
                    }

                    ndx++;
                }

                return ret;
            }
        }
        /// <summary>
        /// Disposes every value whether or not it is locked, then empties the list.
        /// </summary>
        public override void Clear() {
            foreach (object value in this.Values) {
                ((CacheItem)value).Dispose();
            }
            base.Clear();
        }
        /// <summary>
        /// An earlier LastUsed sorts first, which puts the least recently read entries at the front
        /// for Compact.
        /// </summary>
        int IComparer.Compare(object x, object y) {
            CacheItem ix = (CacheItem) x;
            CacheItem iy = (CacheItem) y;

			if (ix.LastUsed < iy.LastUsed) {
				return -1;
			}
			
            if (ix.LastUsed == iy.LastUsed) {
				return 0;
			}
			
			return 1;
        }

        /// <summary>
        /// Disposes every value but leaves the entries in the list.
        /// </summary>
        public void Dispose() {
            foreach (object value in this.Values) {
                ((CacheItem)value).Dispose();
            }
        }

        /// <summary>
        /// Value refreshes LastUsed and ValueInternal does not. After Dispose the held value is
        /// null, so later reads return null.
        /// </summary>
        internal class CacheItem : IDisposable {
            private DateTime _oLastUsed;
            private object _oKey;
            private object _oValue;
            private int _iReference;

            public CacheItem(object key, object value) {
                _oKey = key;
                _oValue = value;
                _iReference = 0;

                UpdateLastUsed();
            }

            protected void UpdateLastUsed() {
                _oLastUsed = DateTime.Now;
            }

            public object Key {
                get { return _oKey; }
            }
            public object Value {
                get {
                    UpdateLastUsed();

                    return ValueInternal;
                }
            }
            internal object ValueInternal {
                get { return _oValue; }
            }
            public DateTime LastUsed {
                get { return _oLastUsed; }
            }
            internal int Reference {
                get { return _iReference; }
                set { _iReference = value; }
            }

            public void Dispose() {
                if (_oValue is IDisposable) {
                    ((IDisposable)_oValue).Dispose();
                }

                _oValue = null;
            }
        }
    }
}
