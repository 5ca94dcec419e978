/*
 * Keeps entries in a private Dictionary and routes every change through OnChanged, which raises
 * property notifications first and CollectionChanged last. Adding, removing and clearing change
 * the count, so they also announce Count and Keys; a replacement announces only the indexer and
 * Values. Event items are KeyValuePair entries of the key and its value.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Common.UI.Helpers
{
    /// <summary>
    /// A dictionary that tells bindings and listeners when entries are added, removed or given a
    /// new value. Setting an entry to the value it already holds raises nothing.
    /// </summary>
    public class ObservableDictionary<TKey, TValue> : IDictionary<TKey, TValue>, INotifyCollectionChanged, INotifyPropertyChanged
    {
        private readonly Dictionary<TKey, TValue> _items = new Dictionary<TKey, TValue>();

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        public TValue this[TKey key]
        {
            get => _items[key];
            set
            {
                // An existing key is replaced and the count stays the same; a new key goes through
                // Add.
                if (_items.TryGetValue(key, out var old))
                {
                    // Compared with the default equality comparer for TValue.
                    if (EqualityComparer<TValue>.Default.Equals(old, value))
                    {
                        return;
                    }
                    _items[key] = value;
                    // Replace arguments carry the new entry first and the old one second.
                    OnChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace,
                        new KeyValuePair<TKey, TValue>(key, value), new KeyValuePair<TKey, TValue>(key, old)), false);
                }
                else
                {
                    Add(key, value);
                }
            }
        }

        public ICollection<TKey> Keys => _items.Keys;

        public ICollection<TValue> Values => _items.Values;

        public int Count => _items.Count;

        public bool IsReadOnly => false;

        public void Add(TKey key, TValue value)
        {
            _items.Add(key, value);
            // The inner dictionary throws on a duplicate key before any event is raised.
            OnChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, new KeyValuePair<TKey, TValue>(key, value)), true);
        }

        public void Add(KeyValuePair<TKey, TValue> item) => Add(item.Key, item.Value);

        public bool Remove(TKey key)
        {
            // A missing key returns false and raises no event.
            if (!_items.TryGetValue(key, out var old))
            {
                return false;
            }
            _items.Remove(key);
            OnChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, new KeyValuePair<TKey, TValue>(key, old)), true);
            return true;
        }

        /// <summary>
        /// Removes only when both the key and the value match a stored entry.
        /// </summary>
        public bool Remove(KeyValuePair<TKey, TValue> item) => Contains(item) && Remove(item.Key);

        public void Clear()
        {
            _items.Clear();
            // Reset is raised even when the dictionary was already empty.
            OnChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset), true);
        }

        public bool ContainsKey(TKey key) => _items.ContainsKey(key);

        public bool Contains(KeyValuePair<TKey, TValue> item) => ((ICollection<KeyValuePair<TKey, TValue>>)_items).Contains(item);

        public bool TryGetValue(TKey key, out TValue value) => _items.TryGetValue(key, out value);

        public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex) => ((ICollection<KeyValuePair<TKey, TValue>>)_items).CopyTo(array, arrayIndex);

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private void OnChanged(NotifyCollectionChangedEventArgs args, bool countChanged)
        {
            if (countChanged)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Count)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Keys)));
            }
            // "Item[]" is the name WPF bindings use for indexer refreshes, so values bound through
            // the indexer update.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Item[]"));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Values)));
            CollectionChanged?.Invoke(this, args);
        }
    }
}
