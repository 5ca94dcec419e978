/*
 * Reads name/value pairs from an XML file named LaunchpadConfiguration.config in a given folder
 * into an in-memory collection. A blank lookup result is returned as null. Any missing folder,
 * file or element, and any read or parse error, leaves the collection empty or partly filled
 * rather than throwing.
 */
using System.Collections.Specialized;
using System.IO;
using System.Xml;

namespace lanbeLix.Model.Configuration
{
    public class ConfigSettingsReader
    {
        const string configfileName = "LaunchpadConfiguration.config";

        NameValueCollection settings;

        public ConfigSettingsReader(string configFilePath)
        {
            settings = new NameValueCollection();

            // A null or whitespace folder path skips loading, so every later GetSetting call
            // returns null.
            if (!string.IsNullOrWhiteSpace(configFilePath))
            {
                var filepath = Path.Combine(configFilePath, configfileName);
                if (File.Exists(filepath))
                {
                    try
                    {
                        var doc = new XmlDocument();
                        // A null resolver stops the document from fetching external DTDs or
                        // entities while loading.
                        doc.XmlResolver = null;
                        doc.Load(filepath);

                        // If no Settings element exists, SelectSingleNode returns null. The
                        // resulting exception is swallowed by the catch below, and any pairs added
                        // before an error stay in the collection.
                        foreach (XmlNode node in doc.SelectSingleNode("descendant::Settings").SelectNodes("Setting"))
                        {
                            // A Setting with no Name or Value child gets an empty string for that
                            // part.
                            string name = string.Empty;
                            string val = string.Empty;

                            if (node.SelectSingleNode("child::Name") != null)
                            {
                                name = node.SelectSingleNode("child::Name").InnerText;
                            }
                            if (node.SelectSingleNode("child::Value") != null)
                            {
                                val = node.SelectSingleNode("child::Value").InnerText;
                            }

                            // Add appends instead of replacing. Two entries named BaseUri with
                            // values "a" and "b" make Get return "a,b".
                            settings.Add(name, val);
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when the key is absent or its value is empty or whitespace, so callers need
        /// only a null or blank check.
        /// </summary>
        public string GetSetting(string configKey)
        {
            string configVal = null;

            if (!string.IsNullOrWhiteSpace(settings.Get(configKey)))
            {
                configVal = settings.Get(configKey);
            }

            return configVal;
        }
    }
}
