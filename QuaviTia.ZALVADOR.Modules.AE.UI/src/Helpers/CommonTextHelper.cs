/*
 * Format for appending a count, so string.Format with 3 gives " (3)".
 */
namespace AE.UI.Helpers
{
    public static class CommonTextHelper
    {
        public const string CountOnButtonFormat = " ({0})";
    }
}
