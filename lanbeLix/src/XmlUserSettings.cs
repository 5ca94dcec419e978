/*
 * Root object that UserSettings serializes. Each list entry becomes an unqualified Settings
 * element, and the constructor makes the list non-null for new instances.
 */
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;
using lanbeLix.Interfaces;

namespace lanbeLix
{
    public class XmlUserSettings
    {
       public XmlUserSettings()
        {
            Settings = new List<XmlUserSettingsSetting>();
        }

        [XmlElement("Settings", Form = XmlSchemaForm.Unqualified)]
        public List<XmlUserSettingsSetting> Settings { get; set; }
    }
}
