/*
 * Returns the NI number unchanged and untrimmed, but gives null if it is null, shorter than eight
 * characters after trimming, or starts with TN in any case.
 */
namespace QuaviTia.Services.WebServices.Helpers
{
    public static class ExtensionMethods
    {
        public static string StripTemporaryNiNumber(this string niNumber)
        {
            if (niNumber == null)
                return null;
            if (niNumber.Trim().Length < 8 || niNumber.Trim().ToUpper().StartsWith("TN"))
                return null;
            return niNumber;
        }
    }
}
