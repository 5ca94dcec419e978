/*
 * Extension methods format values as strings: doubles are rounded to two decimals with the
 * invariant culture, a missing double becomes "0.00", a date becomes yyyy-MM-dd or an empty string
 * when null, and a short prints as plain digits.
 */
namespace ImportTimesheets.AppServices
{
    using System;
    using System.Globalization;

    internal static class StringHelpers
    {
        internal static string Convert(this double? value)
        {
            if (!value.HasValue)
            {
                return "0.00";
            }

            return Convert(value.Value);
        }

        internal static string Convert(this double value)
        {
            return Math.Round(value, 2).ToString("0.00", CultureInfo.InvariantCulture);
        }

        internal static string Convert(this DateTime? dateTime)
        {
            if (dateTime.HasValue)
            {
                return dateTime.Value.ToString("yyyy-MM-dd");
            }

            return string.Empty;
        }

        internal static string Convert(this short value)
        {
            return value.ToString("d");
        }
    }
}
