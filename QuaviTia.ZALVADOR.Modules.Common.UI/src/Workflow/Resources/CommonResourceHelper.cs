/*
 * Looks up localized strings and types in the WPF application resources under keys of the form
 * prefix.name.suffix. The enum helpers build the key from the enum type name, the member name and
 * a fixed suffix. When no non-empty string is found for that key, they fall back to the enum
 * description. Every lookup goes through Application.Current, so nothing is read from resources
 * when there is no running application.
 */
using System;
using System.Windows;

namespace Common.UI.Workflow.Resources
{
    using Druid.MVVM.WPF.Helpers;
    
    public static class CommonResourceHelper
    {
        #region Prefixes
        private const string NameKey = "Name";
        private const string AbbreviationKey = "Abbreviation";
        #endregion

        /// <summary>
        /// status must be a boxed member of enum T, because both Enum.GetName and the fallback cast
        /// depend on it; for example, T StageEnum with member Setup gives the key
        /// StageEnum.Setup.Name.
        /// </summary>
        public static string GetNewEnumName<T>(object status) where T : struct
        {
            if (!GetStringResource(typeof(T).Name, Enum.GetName(typeof(T), status), NameKey, out string name))
            {
                return EnumHelper.GetEnumDescription((Enum)status);
            }

            return name;
        }

        public static string GetNewEnumAbbreviation<T>(object status) where T : struct
        {
            if (!GetStringResource(typeof(T).Name, Enum.GetName(typeof(T), status), AbbreviationKey, out string abbreviation))
            {
                return EnumHelper.GetEnumDescription((Enum)status);
            }

            return abbreviation;
        }

        /// <summary>
        /// A missing key, a non-string resource and an empty string all count as not found, because
        /// TryFindResource gives null for a missing key and the as cast gives null for any other
        /// type.
        /// </summary>
        private static bool GetStringResource(string prefix, string name, string suffix, out string stringFromResource, bool nullIfNotFound = false)
        {
            string key = BuildKey(prefix, name, suffix);

            bool success = true;
            stringFromResource = string.Empty;

            if (Application.Current != null)
            {
                stringFromResource = Application.Current.TryFindResource(key) as string;
                if (string.IsNullOrEmpty(stringFromResource))
                {
                    success = false;
                }
            }
            return success;
        }

        /// <summary>
        /// Returns whatever the lookup left, so a caller can get null or an empty string instead of
        /// a fallback.
        /// </summary>
        public static string GetStringResource(string prefix, string name, string suffix, bool nullIfNotFound = false)
        {
            GetStringResource(prefix, name, suffix, out string stringfromResource, nullIfNotFound);
            return stringfromResource;
        }

        private static string BuildKey(string prefix, string name, string suffix)
        {
            return $"{prefix}.{name}.{suffix}";
        }

        /// <summary>
        /// Returns null when there is no application, the key is missing or the resource is not a
        /// Type.
        /// </summary>
        public static Type GetTypeResource(string prefix, string name, string suffix)
        {
            Type typeFromResource = null;

            if (Application.Current != null)
            {
                string key = BuildKey(prefix, name, suffix);

                typeFromResource = Application.Current.TryFindResource(key) as Type;
            }

            return typeFromResource;
        }
    }
}
