// Stand-in for Ninject's ExtensionsForIEnumerableOfT (the Ninject package is not served here).
using System.Collections.Generic;
using System.Linq;

namespace Ninject.Infrastructure.Language
{
    public static class ExtensionsForIEnumerableOfT
    {
        /// <summary>Hides the concrete collection behind a plain sequence.</summary>
        public static IEnumerable<T> ToEnumerable<T>(this IEnumerable<T> series)
        {
            return series.Select(x => x);
        }
    }
}
