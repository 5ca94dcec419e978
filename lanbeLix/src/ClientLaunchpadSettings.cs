/*
 * Persists launchpad page settings in a local XML file. Save serializes the inherited _settings
 * object to _filename, and Load replaces _settings with the file's contents when the file exists.
 * Both methods swallow exceptions. A failed save shows only as a false return. A failed load is
 * silent and leaves _settings unchanged.
 */
using lanbeLix.Interfaces;
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace lanbeLix
{
    public class ClientLaunchpadSettings : LaunchpadSettings
    {
        public ClientLaunchpadSettings(string filename) : base(filename)
        { }

        public override bool Save()
        {
            if (!string.IsNullOrEmpty(_filename))
            {
                try
                {
                    XmlSerializer xs = new XmlSerializer(typeof(XmlLaunchpadSettings));
                    XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                    // An empty-prefix namespace entry stops the serializer from adding the default
                    // xsi and xsd declarations to the root element.
                    ns.Add("", string.Empty);
                    // FileMode.Create overwrites an existing file or creates a new one.
                    using (FileStream fs = new FileStream(_filename, FileMode.Create, FileAccess.ReadWrite))
                    {
                        using (XmlTextWriter writer = new XmlTextWriter(fs, Encoding.UTF8))
                        {
                            xs.Serialize(writer, _settings, ns);
                        }
                    }

                    return true;
                }
                catch (Exception)
                {
                }
            }

            return false;
        }

        public override void Load()
        {
            if (File.Exists(_filename))
            {
                using (var file = File.OpenRead(_filename))
                {
                    var x = new XmlSerializer(typeof(XmlLaunchpadSettings));
                    using (TextReader reader = new StreamReader(file))
                    {
                        try
                        {
                            // If the deserialized object is not an XmlLaunchpadSettings, the
                            // as-cast gives null and an empty settings object is used instead.
                            _settings = x.Deserialize(reader) as XmlLaunchpadSettings ?? new XmlLaunchpadSettings();
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }
    }
}
