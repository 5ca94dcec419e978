/*
 * String helpers for export output and query filters: numbers and dates are formatted into fixed
 * text forms, Clean strips regex matches, and the Append methods add clauses to a filter string,
 * joined with " & ".
 */
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using ServicesEnum = ESSClient.Model.Employment.ServicesEnum;
using ICollection = System.Collections.Generic.ICollection<int>;

namespace ExportDocuments.AppServices
{
    internal static class StringHelpers
    {
        internal static string Convert(this double? value)
        {
            // A missing value is written as zero, in the same two-decimal form as the non-null
            // overload.
            if (value == null)
            {
                return "0.00";
            }

            return Convert(value.Value);
        }

        internal static string Convert(this double value)
        {
            // Rounds half to even at two places before formatting with the invariant culture, so
            // 3.14159 gives "3.14" with a dot separator in any locale.
            return Math.Round(value, 2).ToString("0.00", CultureInfo.InvariantCulture);
        }

        internal static string Convert(this DateTime? dateTime)
        {
            if (dateTime != null)
            {
                return dateTime.Value.ToString("yyyy-MM-dd");
            }
            return string.Empty;
        }

        internal static string Convert(this short value)
        {
            return value.ToString("d");
        }

        /// <summary>
        /// Removes every match of the caller-supplied pattern.
        /// </summary>
        internal static string Clean(string input, string validationRegex)
        {
            return Regex.Replace(input, validationRegex, "");
        }

        internal static bool EqualsIgnoreCase(this string thisString, string otherString)
        {
            // Uses an ordinal comparison that ignores case, so two null strings also count as
            // equal.
            return string.Compare(thisString, otherString, StringComparison.OrdinalIgnoreCase) == 0;
        }

        public static string AppendEmployeeReferenceFilter(this string filter, ICollection employeeReferences)
        {
            filter = string.IsNullOrEmpty(filter) ? string.Empty : filter + " & ";
            var strBld = new StringBuilder(filter);

            var isFirst = true;
            // All references go into one "in" clause, so {12, 34} gives "REFERENCE in [12, 34]";
            // an empty collection leaves only the prefix, which may end in " & ".
            foreach (var employeeReference in employeeReferences)
            {
                if (isFirst)
                {
                    strBld.Append($"REFERENCE in [{employeeReference}");
                    isFirst = false;
                }
                else
                {
                    strBld.Append($", {employeeReference}");
                }
            }
            if (!isFirst)
            {
                strBld.Append("]");
            }
            filter = strBld.ToString();
            return filter;
        }

        public static string AppendESSServiceFilter(this string filter, ServicesEnum essService)
        {
            // An empty or null filter becomes null, and appending to null leaves just the new
            // clause; otherwise "A" with service X becomes 'A & services in ["X"]', using the enum
            // member's name.
            filter = string.IsNullOrEmpty(filter) ? null : filter + " & ";
            filter += $"services in [\"{essService}\"]";
            return filter;
        }
    }
}
