namespace QuaviTia.Payroll.WageVerification.Domain
{
    public static class StringExtensions
    {
        /// <summary>
        /// The form in which the wage verification service and the watermark store hold an id: the
        /// payroll's braced GUID text without braces or spaces, in lower case, e.g.
        /// "{0A1B...}" gives "0a1b...". A null id stays null.
        /// </summary>
        public static string SanitiseId(this string id)
        {
            return id?.Trim().Trim('{', '}').Trim().ToLowerInvariant();
        }
    }
}
