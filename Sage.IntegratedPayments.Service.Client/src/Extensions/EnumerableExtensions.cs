namespace Sage.IntegratedPayments.Service.Client.Extensions
{
    using System.Collections.Generic;

    /// <summary>
    /// Extensions to IEnumerable
    /// </summary>
    static class EnumerableExtensions
    {
        /// <summary>
        /// Ensures that the first property of IEnumerable is evaluated before time-consuming work starts.  
        /// Useful for avoiding expensive query execution until the first batch of results is available.
        /// </summary>
        /// <typeparam name="T">The type of the enumerable object to evaluate.</typeparam>
        /// <param name="list">This enumerable object to evaluate first.</param>
        /// <returns>A collection created from IEnumerable, that allows immediate enumeration.</returns>
        public static IEnumerable<T> ForceFirst<T>(this IEnumerable<T> list)
        {
            // MoveNext runs here, at call time, so the work to produce the first item happens now.
            // Any exception it throws also surfaces at this call, not later during enumeration.
            var enumerator = list.GetEnumerator();
            // An empty source gives an empty array. Otherwise the result shares this single
            // enumerator, so it can be walked fully only once.
            return enumerator.MoveNext() ? Concat(enumerator.Current, enumerator) : new T[0];
        }

        /// <summary>
        /// Concatenates list and first items toghether as a single list of T's.
        /// </summary>
        /// <param name="first">A single T item to concatenate.</param>
        /// <param name="rest">A list of T items to use as the rest of the collection.</param>
        /// <typeparam name="T">The type of the enumerable object to concatenate.</typeparam>
        /// <returns>An enumerable collection containing all the items concatenated together.</returns>
        private static IEnumerable<T> Concat<T>(T first, IEnumerator<T> rest)
        {
            // The first item was already fetched by ForceFirst. Nothing after it is pulled from
            // the source until the caller enumerates past it.
            yield return first;
            while (rest.MoveNext()) yield return rest.Current;
        }
    }
}
