/*
 * Defines a serializable test configuration and a static manager that loads it from or saves it to
 * an XML file on the user's desktop. Load caches the parsed object in a shared static field. Save
 * writes that cached object, or a fresh default one if nothing has been loaded. Calling Load
 * before Save therefore preserves the file's values, while Save alone overwrites the file with
 * defaults. Both methods swallow errors and signal failure only through their return values.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Text;
using lanbeLix.Interfaces;

namespace lanbeLix
{
    [XmlRoot]
    public class TestLaunchpadConfig : ILaunchpadConfig
    {
        /// <summary>
        /// XmlSerializer runs this constructor before applying the file's elements, so any element
        /// missing from the file keeps these defaults.
        /// </summary>
        public TestLaunchpadConfig()
        {
            BaseUri = "http://test-server.example/";
            TestInLive = false;
            TestHarnessUrl = "launchpadtest/test/test.htm"; 
        }

        public string BaseUri { get; set; }

        public bool TestInLive { get; set; }

        public string TestHarnessUrl { get; set; }
    }

    public class TestLaunchpadConfigManager
    {
        public static readonly string Filename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "LaunchpadTestConfiguration.xml");

        /// <summary>
        /// Shared by Load and Save; it is set only by a successful Load or by Save's fallback.
        /// </summary>
        private static ILaunchpadConfig _config;

        public static bool Exists()
        {
            return File.Exists(Filename);
        }

        /// <summary>
        /// Returns null when the file is absent or cannot be deserialized. On failure the
        /// previously cached config is left unchanged.
        /// </summary>
        public static ILaunchpadConfig Load()
        {
            if (Exists())
            {
                using (var file = File.OpenRead(Filename))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(TestLaunchpadConfig));

                    using (TextReader reader = new StreamReader(file))
                    {
                        try
                        {
                            _config = serializer.Deserialize(reader) as TestLaunchpadConfig;
                            return _config;
                        }
                        catch {}
                    }
                }
            }

            return null;
        }

        public static bool Save()
        {
            if (!string.IsNullOrEmpty(Filename))
            {
                try
                {
                    // Without a prior successful Load, the defaults from the TestLaunchpadConfig
                    // constructor are what get written.
                    if (_config == null)
                    {
                        _config = new TestLaunchpadConfig();
                    }

                    XmlSerializer serializer = new XmlSerializer(typeof(TestLaunchpadConfig));

                    XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                    // Mapping the empty prefix to an empty namespace stops the serializer from
                    // adding the xsi and xsd namespace declarations to the root element.
                    ns.Add("", string.Empty);

                    // FileMode.Create truncates any existing file, so a failure during
                    // serialization can leave it partly written.
                    using (FileStream fs = new FileStream(Filename, FileMode.Create, FileAccess.ReadWrite))
                    {
                        using (XmlTextWriter writer = new XmlTextWriter(fs, Encoding.UTF8))
                        {
                            serializer.Serialize(writer, _config, ns);
                        }
                    }
                    // True is returned only after the writer and file have been disposed without
                    // an exception.
                    return true;
                }
                catch (Exception)
                {
                }
            }

            return false;
        }
    }
}
