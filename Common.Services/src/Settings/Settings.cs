namespace Common.Services.Settings
{
    using System;
    using System.IO;
    using Newtonsoft.Json.Linq;

    /// <summary>
    /// Reads the optional settings file Payroll.json on the desktop. Each feature has its own
    /// section, named after the feature, holding the JSON that the feature's runtime settings
    /// deserialise; without the file or the section the features keep their defaults.
    /// </summary>
    public static class Settings
    {
        private const string SettingsFileName = "Payroll.json";

        private static string SettingsFile => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), SettingsFileName);

        /// <summary>
        /// The JSON text of the feature's section, or null when the file is missing, cannot be
        /// read as a JSON object, or has no section for the feature.
        /// </summary>
        public static string GetSettings(Feature feature)
        {
            var section = ReadSettings()?[feature.ToString()];
            return section == null || section.Type == JTokenType.Null ? null : section.ToString();
        }

        /// <summary>
        /// True only when the settings file sets BypassPostStagingDate to true.
        /// </summary>
        public static bool BypassPostStagingDate()
        {
            var value = ReadSettings()?["BypassPostStagingDate"];
            return value != null && value.Type == JTokenType.Boolean && (bool)value;
        }

        private static JObject ReadSettings()
        {
            try
            {
                var file = SettingsFile;
                return File.Exists(file) ? JObject.Parse(File.ReadAllText(file)) : null;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
