/*
 * Adds each element of a sequence to a collection one at a time; a null sequence leaves the
 * collection unchanged.
 */
namespace ImportTimesheets.AppServices
{
    using System.Collections.Generic;

    internal static class Extensions
    {
        internal static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            if (items != null)
            {
                foreach (T item in items)
                {
                    collection.Add(item);
                }
            }
        }
    }
}
