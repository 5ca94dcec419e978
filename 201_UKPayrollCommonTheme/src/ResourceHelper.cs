using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Windows;

namespace UK.Payroll.Common.Theme
{
    /// <summary>
    /// The modules' shared texts and the current theme. A text is looked up first in the running
    /// application's resources (where a module's own dictionaries may override it), then in this
    /// assembly's string table. ChangeTheme puts the theme's texts into the application's resources
    /// so XAML can bind to them; RemoveCurrentTheme takes them out again.
    /// </summary>
    public static class ResourceHelper
    {
        private static readonly ResourceManager Strings =
            new ResourceManager("UK.Payroll.Common.Theme.Resources.Strings", typeof(ResourceHelper).Assembly);

        private static ResourceDictionary _themeDictionary;

        public static ThemesEnum CurrentTheme { get; private set; } = ThemesEnum.SBSTheme;

        /// <summary>The text for the key, or an empty string when there is none.</summary>
        public static string GetString(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return string.Empty;
            }
            if (Application.Current != null && Application.Current.TryFindResource(key) is string text)
            {
                return text;
            }
            return Strings.GetString(key, CultureInfo.CurrentUICulture) ?? string.Empty;
        }

        /// <summary>The whole number held under the key, or 0 when there is none.</summary>
        public static int GetInt32(string key)
        {
            if (Application.Current != null)
            {
                var resource = Application.Current.TryFindResource(key);
                if (resource is int number)
                {
                    return number;
                }
            }
            return int.TryParse(GetString(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out var value) ? value : 0;
        }

        public static int GetInt(string key) => GetInt32(key);

        /// <summary>Replaces the application's theme resources with those of the given theme.</summary>
        public static void ChangeTheme(Application application, ThemesEnum theme)
        {
            if (application == null)
            {
                throw new ArgumentNullException(nameof(application));
            }
            RemoveCurrentTheme(application);
            _themeDictionary = CreateThemeDictionary(theme);
            application.Resources.MergedDictionaries.Add(_themeDictionary);
            CurrentTheme = theme;
        }

        /// <summary>Takes the current theme's resources out of the application.</summary>
        public static void RemoveCurrentTheme(Application application)
        {
            if (application != null && _themeDictionary != null)
            {
                application.Resources.MergedDictionaries.Remove(_themeDictionary);
            }
            _themeDictionary = null;
        }

        private static ResourceDictionary CreateThemeDictionary(ThemesEnum theme)
        {
            var dictionary = new ResourceDictionary();
            var set = Strings.GetResourceSet(CultureInfo.InvariantCulture, true, true);
            foreach (var entry in set.Cast<DictionaryEntry>())
            {
                dictionary[entry.Key] = entry.Value;
            }
            return dictionary;
        }
    }
}
