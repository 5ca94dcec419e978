/*
 * XML-serialized settings record, read and rewritten whole by EntityFileHandler; every field is
 * kept as plain text, with no parsing or checks done on it here.
 */
using System.Xml.Serialization;

namespace BackgroundUpdatesOptInManager
{
    [XmlRoot]
    public class Entity
    {
        /// <summary>
        /// EntityFileHandler reads this value to set OptedIn, and overwrites it with one of its two
        /// product-ID constants when saving.
        /// </summary>
        [XmlElement]
        public string ProductId { get; set; }
        [XmlElement]
        public string Version { get; set; }
        [XmlElement]
        public string Culture { get; set; }
        [XmlElement]
        public string SerialNumber { get; set; }
        [XmlElement]
        public string Command { get; set; }
        [XmlElement]
        public string KeyFile { get; set; }
        [XmlElement]
        public string BlockingExe { get; set; }
        [XmlElement]
        public string Period { get; set; }
    }
}
