/*
 * Adds every item of a sequence to any collection, in order, one Add call each.
 */
using System.Collections.Generic;

namespace Payments.AppServices
{
	public static class Extensions
	{
		public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
		{
			foreach (var item in items)
			{
				collection.Add(item);
			}
		}
	}
}
