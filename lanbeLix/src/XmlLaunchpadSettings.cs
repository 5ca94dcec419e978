using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;
using lanbeLix.Interfaces;

namespace lanbeLix
{
    public class XmlLaunchpadSettings
    {
        public XmlLaunchpadSettings()
        {
            Items = new List<XmlLaunchpadSettingsPage>();
        }

        /// <summary>
        /// Pages are written as repeated "Page" elements directly under the root, with no wrapper
        /// element.
        /// </summary>
        [XmlElement("Page", Form = XmlSchemaForm.Unqualified)]
        public List<XmlLaunchpadSettingsPage> Items { get; set; }
    }

    public class XmlLaunchpadSettingsPage
    {
        /// <summary>
        /// Pages have 0 as the default value when the is no version.
        /// </summary>
        public const int UnknownVersion = 0;

        public XmlLaunchpadSettingsPage()
        {
            Setting = new List<XmlLaunchpadSettingsPageSetting>();
            // Stays 0 when the Version attribute is missing from the XML, because deserialization
            // then leaves the constructor value.
            Version = UnknownVersion;
        }

        [XmlElement("Setting", Form = XmlSchemaForm.Unqualified)]
        public List<XmlLaunchpadSettingsPageSetting> Setting { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public int Id { get; set; }

        /// <summary>
        /// So the client will request a new copy of the page, increment this when the
        /// page demands a new version of assets
        /// </summary>
        [XmlAttribute]
        public int Version { get; set; }
    }

    public class XmlLaunchpadSettingsPageSetting
    {
        [XmlAttribute]
        public string Name { get; set; }

        /// <summary>
        /// The value is the element's text content, so a missing value and an empty one both read
        /// back as empty text.
        /// </summary>
        [XmlText]
        public string Value { get; set; }
    }
}
