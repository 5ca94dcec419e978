using System;
using System.IO;
using System.Xml.Serialization;

namespace ESubs.Model
{
    /// <summary>
    /// Where the e-submissions component sends its messages, read from ESubsSettings.xml beside
    /// this assembly; a missing file, or a value it leaves out, gives the defaults below.
    /// </summary>
    public class ESubsSettings
    {
        public const string FileName = "ESubsSettings.xml";

        /// <summary>
        /// The tax authority's transaction engine, which takes submissions and mailbox requests.
        /// </summary>
        public string GatewayUrl { get; set; } = "https://transaction-engine.tax.service.gov.uk/submission";

        /// <summary>
        /// Marks the messages as tests, which the gateway checks but does not act on.
        /// </summary>
        public bool GatewayTest { get; set; }

        /// <summary>
        /// How long a submission's answer is waited for before it is given up as disconnected.
        /// </summary>
        public int PollTimeoutSeconds { get; set; } = 60;

        public static ESubsSettings FromFile()
        {
            var path = Path.Combine(Path.GetDirectoryName(typeof(ESubsSettings).Assembly.Location) ?? string.Empty, FileName);
            if (!File.Exists(path))
            {
                return new ESubsSettings();
            }

            using (var stream = File.OpenRead(path))
            {
                return (ESubsSettings)new XmlSerializer(typeof(ESubsSettings)).Deserialize(stream);
            }
        }
    }
}
