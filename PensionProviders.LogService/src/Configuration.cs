/*
 * Loads settings from a fixed-name XML file on the current user's desktop, or falls back to
 * defaults when the file is absent or unreadable. Load rereads the file on each call and logs the
 * path when a read succeeds.
 */
using System;
using System.IO;
using SDK.DataProvision;

namespace PensionProviders.LogService
{
    /// <summary>
    /// Note - Keep this class free of external references as it gets included in multiple projects.
    /// </summary>
    public class Configuration
    {
        public const string FileName = "PensionImportExportConfiguration.xml";

        public bool PlainTextDataLog { get; set; }

        public static Configuration Load()
        {
            var filePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), FileName);

            if(File.Exists(filePath))
            {
                try
                {
                    var config = XmlUtilities.FromFile<Configuration>(filePath);
                    if (config != null)
                    {
                        Logger.Log(LogEntryType.Information, "Found Configuration file at " + filePath);
                        return config;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(ex, "Failed to read SubmissionConfiguration.xml");
                }
            }

            // Reached when the file is missing, cannot be read or deserializes to null, so
            // PlainTextDataLog stays false.
            return new Configuration();
        }
    }
}
