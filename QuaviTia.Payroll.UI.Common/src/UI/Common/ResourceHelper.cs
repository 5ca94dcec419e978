using System.Globalization;
using System.Windows;

namespace QuaviTia.Payroll.UI.Common
{
    /// <summary>
    /// Reads the screens' texts and numbers from the running application's resources, where the
    /// modules merge their string dictionaries (GeneralStrings, UICommonStrings, LandingStrings, ...).
    /// </summary>
    public static class ResourceHelper
    {
        /// <summary>The text held under the key, or null when there is none.</summary>
        public static string GetString(string key)
        {
            return FindResource(key)?.ToString();
        }

        /// <summary>The whole number held under the key, or 0 when there is none.</summary>
        public static int GetInt(string key)
        {
            var value = FindResource(key);
            if (value is int number)
            {
                return number;
            }

            return int.TryParse(value?.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var parsed) ? parsed : 0;
        }

        private static object FindResource(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }

            return Application.Current?.TryFindResource(key);
        }
    }
}
