/*
 * Sequence helpers: Intersperse places a given element before each item, and FindIndex and IndexOf
 * return a zero-based position or -1.
 */
using System;
using System.Collections.Generic;

namespace Common.UI.Helpers
{
    public static class LinqExtensions
    {
        /// <summary>
        /// The element goes before every item, not only between items: [a, b] with x gives x, a, x,
        /// b. An empty source gives nothing. Nothing runs until the result is enumerated.
        /// </summary>
        public static IEnumerable<T> Intersperse<T>(this IEnumerable<T> source, T element)
        {
            foreach (var value in source)
            {
                yield return element;
                yield return value;
            }
        }

        public static int FindIndex<T>(this IEnumerable<T> items, Func<T, bool> predicate)
        {
            if (items == null) throw new ArgumentNullException("items");
            if (predicate == null) throw new ArgumentNullException("predicate");

            // Counts items until the predicate first matches. Example: predicate "is 5" over [3,
            // 5, 5] returns 1; with no match it returns -1.
            int retVal = 0;
            foreach (var item in items)
            {
                if (predicate(item)) return retVal;
                retVal++;
            }
            return -1;
        }

        public static int IndexOf<T>(this IEnumerable<T> items, T item)
        {
            // Uses the default equality comparer, so a null item matches the first null in the
            // sequence.
            return items.FindIndex(i => EqualityComparer<T>.Default.Equals(item, i));
        }
    }
}
