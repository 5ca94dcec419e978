/*
 * One name/value pair: the name is an attribute and the value is element text.
 */
using System.Xml.Serialization;
using lanbeLix.Interfaces;

namespace lanbeLix
{
    public class XmlUserSettingsSetting
    {
        [XmlAttribute]
        public string Name { get; set; }

        [XmlText]
        public string Value { get; set; }
    }
}
