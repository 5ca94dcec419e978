/*
 * Read-only launchpad settings downloaded from ServerConfig.xml, resolved against the server base
 * URI, using the current user's default credentials. Save does nothing and reports success.
 */
using System;
using System.IO;
using System.Net;
using System.Xml.Serialization;
using lanbeLix.Interfaces;

namespace lanbeLix
{
    public class ServerLaunchpadSettings : LaunchpadSettings
    {
        private Uri _baseUri;

        public ServerLaunchpadSettings(Uri baseUri) : base("ServerConfig.xml")
        {
            _baseUri = baseUri;
        }

        public override bool Save()
        {
            return true;
        }

        public override void Load()
        {
            // The file name is resolved by standard relative URI rules, so if the base lacks a
            // trailing slash its last path segment is replaced. Download errors are not caught and
            // reach the caller, such as ServerManager.Initialise.
            if (Uri.TryCreate(_baseUri, _filename, out Uri configUri))
            {
                using (var client = new WebClient())
                {
                    client.UseDefaultCredentials = true;

                    var data = client.DownloadData(configUri);

                    var x = new XmlSerializer(typeof(XmlLaunchpadSettings));
                    using (var memoryStream = new MemoryStream(data))
                    {
                        using (TextReader reader = new StreamReader(memoryStream))
                        {
                            try
                            {
                                _settings = x.Deserialize(reader) as XmlLaunchpadSettings ?? new XmlLaunchpadSettings();
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
        }
    }
}
