/*
 * Stores values under a pair of keys by keeping one inner Dictionary per first key inside an outer
 * Dictionary. The setter creates the inner dictionary on first use, and lookups go through both
 * levels.
 */
using System.Collections.Generic;

namespace SDK.DataProvision
{
    public class DoubleKeyedDictionary<TKey1, TKey2, TValue>
    {
        private OuterDictionary _outerDictionary = new OuterDictionary();

        public int Count
        {
            get
            {
                int count = 0;
                // Sums the size of every inner dictionary on each call rather than keeping a
                // running total.
                foreach (KeyValuePair<TKey1, InnerDictionary> item in _outerDictionary)
                {
                    count += item.Value.Count;
                }
                return count;
            }
        }

        public TValue this[TKey1 key1, TKey2 key2]
        {
            get
            {
                // Throws KeyNotFoundException if either key is absent, so call ContainsKeys first.
                return _outerDictionary[key1][key2];
            }
            set
            {
                if (!ContainsOuterKey(key1))
                {
                    _outerDictionary[key1] = new InnerDictionary();
                }
                _outerDictionary[key1][key2] = value;
            }
        }

        public bool ContainsOuterKey(TKey1 key1)
        {
            return _outerDictionary.ContainsKey(key1);
        }

        public bool ContainsKeys(TKey1 key1, TKey2 key2)
        {
            // The && short-circuits, so the inner lookup runs only when the outer key exists.
            return _outerDictionary.ContainsKey(key1) && _outerDictionary[key1].ContainsKey(key2);
        }

        private class OuterDictionary : Dictionary<TKey1, InnerDictionary> { }

        private class InnerDictionary : Dictionary<TKey2, TValue> { }
    }
}
