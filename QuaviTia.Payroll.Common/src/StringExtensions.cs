using System;

namespace QuaviTia.Payroll.Common
{
    public static class StringExtensions
    {
        /// <summary>
        /// True when both texts hold a value and they are the same apart from case and surrounding
        /// spaces; a missing or blank text matches nothing.
        /// </summary>
        public static bool Matches(this string value, string other)
        {
            if (string.IsNullOrWhiteSpace(value) || string.IsNullOrWhiteSpace(other))
            {
                return false;
            }

            return string.Equals(value.Trim(), other.Trim(), StringComparison.OrdinalIgnoreCase);
        }
    }
}
