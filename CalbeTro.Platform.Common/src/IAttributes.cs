/*
 * Describes a string key/value collection shaped like Dictionary<string, string>, so Attributes
 * can meet most members with the dictionary's own; its indexer is read-only.
 */
using System;
using System.Collections.Generic;

namespace CalbeTro.Platform.Common
{
    public interface IAttributes
    {
        void Add(string Key, string Value);

        void AddRange(IAttributes Attributes);

        void Clear();
        bool ContainsKey(string Key);
        bool ContainsValue(string Value);
        int Count { get; }
        bool Equals(Object Obj);
        Dictionary<string, string>.Enumerator GetEnumerator();
        bool Remove(string Key);

        string this[string strKey] { get; }
    }
}
