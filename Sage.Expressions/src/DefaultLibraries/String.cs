using System.Globalization;

namespace Sage.Expressions.DefaultLibraries
{
    /// <summary>
    /// Text functions.
    /// </summary>
    [FunctionLibrary]
    public static class String
    {
        /// <summary>
        /// Fills the {0}, {1}, ... places of the format with the values.
        /// </summary>
        public static string FormatString(string format, params object[] values)
        {
            return string.Format(CultureInfo.CurrentCulture, format, values);
        }

        public static string Concat(params object[] values)
        {
            return string.Concat(values);
        }
    }
}
