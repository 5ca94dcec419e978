/*
 * Holds a dataset Guid and a default submissions path; each new instance gets a random Guid, which
 * XmlSerializer writes as the element "dataset".
 */
using System;
using System.Xml.Serialization;

namespace PensionProviders.AppServices
{
    /// <summary>
    /// Settings stored locally between sessions
    /// </summary>
    internal class PersistedSettings : SQLiteTable
    {
        [XmlElement(ElementName = "dataset")]
        public Guid DatasetID { get; set; }

        public string DefaultSubmissionsPath { get; set; }

        public PersistedSettings()
        {
            DatasetID = Guid.NewGuid();
        }
    }
}
