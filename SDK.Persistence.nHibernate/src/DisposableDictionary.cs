/*
 * Keeps named disposable objects so they can be created once, shared by name and released
 * together.
 */
using System;
using System.Collections.Generic;
using SDK.CrossCutting;

namespace SDK.Persistence.nHibernate
{
    public class DisposableDictionary : Dictionary<string, IDisposable>, IDisposableDictionary
    {
        public new void Dispose()
        {
            // Every value is disposed before the entries are removed, so the dictionary can be
            // reused empty.
            foreach (var disposable in Values) 
                disposable.Dispose();
            Clear();
        }

        public void AddIfMissing(string name, IDisposable obj)
        {
            if (!ContainsKey(name)) this[name] = obj;
        }

        /// <summary>
        /// The factory runs only when the name is absent; an existing entry is returned as it is.
        /// </summary>
        public IDisposable GetOrCreate(string name, Func<IDisposable> action)
        {
            if (!ContainsKey(name)) this[name] = action.Invoke();
            return this[name];
        }

        public T GetOrCreate<T>(string name, Func<T> action) where T : class, IDisposable
        {
            if (!ContainsKey(name)) this[name] = action.Invoke();
            return (T)this[name];
        }

        public T Get<T>(string name) where T : class, IDisposable
        {
            return (ContainsKey(name)) ? (T)this[name] : null;
        }
    }
}
