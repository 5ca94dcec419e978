using System;
using System.Collections.Generic;

namespace SDK.CrossCutting
{
    /// <summary>
    /// A name-keyed store of disposables that is itself disposable.
    /// </summary>
    public interface IDisposableDictionary : IDictionary<string, IDisposable>, IDisposable
    {
        /// <summary>
        /// Unlike the IDictionary Add, this is meant to leave an existing entry under the same name
        /// in place.
        /// </summary>
        void AddIfMissing(string name, IDisposable obj);

        /// <summary>
        /// Get an object stored in the IDisposable Dictionary using generics to avoid unnecessary casting
        /// </summary>
        /// <typeparam name="T">IDisposable type</typeparam>
        /// <param name="name">Object identifier within dictionary</param>
        /// <returns></returns>
        T Get<T>(string name) where T : class, IDisposable;

        /// <summary>
        /// Get or create an object stored in the IDisposable Dictionary
        /// </summary>
        /// <param name="name">Object identifier within dictionary</param>
        /// <param name="action">Action to invoke if object not already in the dictionary</param>
        /// <returns></returns>
        IDisposable GetOrCreate(string name, Func<IDisposable> action);

        /// <summary>
        /// Get or create an object stored in the IDisposable Dictionary using generics to avoid unnecessary casting
        /// </summary>
        /// <typeparam name="T">IDisposable type</typeparam>
        /// <param name="name">Object identifier within dictionary</param>
        /// <param name="action">Action to invoke if object not already in the dictionary</param>
        /// <returns></returns>
        T GetOrCreate<T>(string name, Func<T> action) where T : class, IDisposable;
    }
}
