using System.Text;
using UK.Payroll.Common.Theme;

namespace ED.UI.Helpers
{
    /// <summary>
    /// A helper class to append the string "Singular" or "Plural"
    /// </summary>
    public class StringCountAppender
    {
        private const string SINGULAR = "Singular";
        private const string PLURAL = "Plural";

        /// <summary>
        /// An appender that appends singular and plural
        /// </summary>
        /// <param name="prefix">The prefix text.</param>
        /// <param name="count">The count number.</param>
        /// <returns></returns>
        public static string AppendString(string prefix, int count)
        {
            // Only a count of exactly 1 is singular. Zero, negatives and anything above 1 look up
            // prefix plus "Plural", so ("X", 2) reads resource "XPlural".
            if (count == 1)
                return ResourceHelper.GetString(prefix += SINGULAR);
            else
                return ResourceHelper.GetString(prefix += PLURAL);
        }
    }
}
