/*
 * Filters an in-memory collection by running the specification's expression over it and returns
 * the matches as a new list, leaving the source unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using LinqSpecs;

namespace System.Linq
{
    public static class CollectionExtensions
    {
        public static ICollection<T> WhereSpecification<T>(this ICollection<T> collection, Specification<T> specification)
        {
            return collection.AsQueryable().Where(specification.ToExpression()).ToList();
        }
    }
}
