namespace Druid.Core.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    public static class EnumerableExtensions
    {
        /// <summary>
        /// The items ordered by the named properties in turn, each ascending or descending as its
        /// sort description says; no descriptions leave the order as it was.
        /// </summary>
        public static IEnumerable<T> ApplySort<T>(this IEnumerable<T> items, SortDescriptionCollection sortDescriptions)
        {
            if (items == null || sortDescriptions == null || sortDescriptions.Count == 0)
            {
                return items;
            }

            IOrderedEnumerable<T> sorted = null;
            foreach (var sortDescription in sortDescriptions)
            {
                var property = typeof(T).GetProperty(sortDescription.PropertyName)
                               ?? throw new ArgumentException($"{typeof(T).FullName} has no property {sortDescription.PropertyName}.");
                Func<T, object> key = item => property.GetValue(item, null);
                var descending = sortDescription.Direction == ListSortDirection.Descending;
                sorted = sorted == null
                    ? (descending ? items.OrderByDescending(key) : items.OrderBy(key))
                    : (descending ? sorted.ThenByDescending(key) : sorted.ThenBy(key));
            }
            return sorted.ToList();
        }
    }
}
