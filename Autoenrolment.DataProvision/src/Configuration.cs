/*
 * Loads optional settings from an XML file named FileName on the current user's desktop. If the
 * file is absent, cannot be read, or deserialises to null, a default instance with
 * PlainTextDataLog false is returned instead. The file is read again on every call to Load.
 */
using SDK.DataProvision;
using System;
using System.IO;

namespace Autoenrolment.DataProvision
{
    public class Configuration
    {
        public const string FileName = "PensionImportExportConfiguration.xml";
        public bool PlainTextDataLog { get; set; }

        public static Configuration Load()
        {
            // The path depends on the current user's desktop, so each Windows user gets their own
            // settings file.
            var fileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), FileName);
            if (File.Exists(fileName))
            {
                try
                {
                    var config = XmlUtilities.FromFile<Configuration>(fileName);

                    if (config != null)
                    {
                        Logger.Log(LogEntryType.Information, "Found Configuration file at " + fileName);
                        return config;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(ex, "Failed to read SubmissionConfiguration.xml");
                }
            }

            return new Configuration();
        }
    }
}
