/*
 * Searches an object's property values for a term, ignoring case and using the current culture's
 * comparison. The properties searched can be limited to a list of names or can exclude that list.
 * Properties marked with ExcludeFromTextSearchAttribute, bool properties and indexers are always
 * skipped.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Common.UI.Helpers
{
    public class ExcludeFromTextSearchAttribute : Attribute
    {
    }

    public static class TextSearchExtensions
    {
        public static bool ContainsTerm(this object item, string searchTerm)
        {
            // With no list given, every public instance property name is used, so all readable
            // values are searched.
            return ContainsTerm(item, searchTerm, item.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Select(p => p.Name).ToArray());
        }

        public static bool ContainsTerm(this object item, string searchTerm, string[] propertyNames, bool include = true)
        {
            // A null or empty list returns false even when include is false, so exclusion mode
            // with nothing excluded matches nothing.
            if (propertyNames == null || propertyNames.Length == 0) return false;
            var type = item.GetType();

            var compareInfo = CultureInfo.CurrentCulture.CompareInfo;

            return (include  ?
                type.GetProperties().Where(p => propertyNames.Contains(p.Name)) :
                type.GetProperties().Where(p => !propertyNames.Contains(p.Name)))
               .Any(p =>
                   {
                       if (Attribute.IsDefined(p, typeof (ExcludeFromTextSearchAttribute)) ||
                           p.PropertyType == typeof (bool) || p.GetIndexParameters().Length != 0)
                           return false;

                       var val = p.GetValue(item, null);
                       if (val == null) return false;

                       // Values are compared through ToString, so numbers and dates match their
                       // formatted text.
                       return compareInfo.IndexOf(val.ToString(), searchTerm, CompareOptions.IgnoreCase) >= 0;
                   });
        }
    }
}
