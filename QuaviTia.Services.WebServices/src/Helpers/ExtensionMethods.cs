using System;

namespace QuaviTia.Services.WebServices.Helpers
{
    /// <summary>
    /// Extension method to strip invalid temporary NI numbers. Termporary NI numbers are any
    /// NI Number with length &lt; 8 chars, or starting with TN. Removing these will allow change
    /// to set NI numbers in subsequent ESR upload files
    /// </summary>
    public static class ExtensionMethods
    {
        /// <summary>
        /// Keeps the original string untrimmed; trimming is used only for the checks. "TN123456"
        /// and "AB1234" both return null.
        /// </summary>
        public static string StripTemporaryNiNumber(this string niNumber)
        {
            if (niNumber == null)
            {
                return null;
            }

            return niNumber.Trim().Length >= 8 && 
                   !niNumber.Trim().ToUpper().StartsWith("TN") ? niNumber : null;
        }
    }
}
