using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows;

namespace UK.Payroll.Common.Theme
{
    /// <summary>
    /// The modules' shared texts and the current theme. A text is looked up first in the running
    /// application's resources (where a module's own dictionaries may override it), then in this
    /// assembly's string table. ChangeTheme puts the theme's texts into the application's resources
    /// so XAML can bind to them; RemoveCurrentTheme takes them out again. Where WPF itself is absent
    /// (Mono), only the string table is used.
    /// </summary>
    public static class ResourceHelper
    {
        private static readonly ResourceManager Strings =
            new ResourceManager("UK.Payroll.Common.Theme.Resources.Strings", typeof(ResourceHelper).Assembly);

        private static bool _wpfAvailable = true;

        public static ThemesEnum CurrentTheme { get; private set; } = ThemesEnum.SBSTheme;

        /// <summary>The text for the key, or null when there is none.</summary>
        public static string GetString(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }
            if (FindApplicationResource(key) is string text)
            {
                return text;
            }
            return Strings.GetString(key, CultureInfo.CurrentUICulture);
        }

        /// <summary>The whole number held under the key, or 0 when there is none.</summary>
        public static int GetInt32(string key)
        {
            if (FindApplicationResource(key) is int number)
            {
                return number;
            }
            return int.TryParse(GetString(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out var value) ? value : 0;
        }

        /// <summary>Replaces the application's theme resources with those of the given theme.</summary>
        public static void ChangeTheme(Application application, ThemesEnum theme)
        {
            if (application == null)
            {
                throw new ArgumentNullException(nameof(application));
            }
            ThemeResources.Replace(application, CreateThemeDictionary(theme));
            CurrentTheme = theme;
        }

        /// <summary>Takes the current theme's resources out of the application.</summary>
        public static void RemoveCurrentTheme(Application application)
        {
            ThemeResources.Replace(application, null);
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

        private static object FindApplicationResource(string key)
        {
            if (!_wpfAvailable)
            {
                return null;
            }
            try
            {
                return FindInApplication(key);
            }
            catch (Exception e) when (e is FileNotFoundException || e is TypeLoadException)
            {
                _wpfAvailable = false;
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static object FindInApplication(string key)
        {
            return Application.Current?.TryFindResource(key);
        }

        /// <summary>The theme dictionary currently merged into the application.</summary>
        private static class ThemeResources
        {
            private static ResourceDictionary _current;

            public static void Replace(Application application, ResourceDictionary replacement)
            {
                if (application != null && _current != null)
                {
                    application.Resources.MergedDictionaries.Remove(_current);
                }
                _current = replacement;
                if (application != null && replacement != null)
                {
                    application.Resources.MergedDictionaries.Add(replacement);
                }
            }
        }
    }
}
