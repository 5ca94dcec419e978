/*
 * Adds an AddOrUpdate extension that stores a value under a key whether or not the key is already
 * present, and returns the same dictionary so calls can chain.
 */
using System.Collections.Generic;

namespace DataServices.UI.Extensions
{
    internal static class DictionaryExtension
    {
        public static IDictionary<TKey, TValue> AddOrUpdate<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            if (dictionary.ContainsKey(key))
                dictionary[key] = value;
            else
                dictionary.Add(key, value);

            return dictionary;
        }
    }
}
