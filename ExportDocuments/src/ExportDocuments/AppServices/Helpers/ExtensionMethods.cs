/*
 * Returns the NI number unchanged and untrimmed, or null when it is null, under 8 characters once
 * trimmed, or starts with TN in any case.
 */
namespace ExportDocuments.AppServices.Helpers
{
    public static class ExtensionMethods
    {
        public static string StripTemporaryNiNumber(this string niNumber)
        {
            return (niNumber == null)
                ? null
                : (niNumber.Trim().Length < 8) || niNumber.Trim().ToUpper().StartsWith("TN")
                    ? null
                    : niNumber;
        }
    }
}
