/*
 * Returns null when the trimmed number is under eight characters or starts with TN in any case;
 * otherwise returns the untrimmed input.
 */
namespace QuaviTia.Payroll.Persistence.Helpers
{
    public static class ExtensionMethods
    {
        public static string StripTemporaryNiNumber(this string niNumber)
        {
            if (niNumber.Trim().Length < 8 || niNumber.Trim().ToUpper().StartsWith("TN"))
                return null;
            return niNumber;
        }
    }
}
