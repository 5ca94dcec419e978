/*
 * Talks to the launchpad server. Initialise stores the configuration and loads the server page
 * settings from its base URI. Page versions, settings, page names and page URIs are then served
 * from those settings. Before Initialise, or if it throws before settings are stored, these
 * lookups give 0, empty strings or null. Connectivity comes from the WinINet connected-state call,
 * and host reachability is delegated to ConnectionTester.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using lanbeLix.Interfaces;
using lanbeLix.Model.Server.Connection;


namespace lanbeLix
{
    public class ServerManager : IServerManager
    {
        internal string _baseUri;
        internal ILaunchpadSettings _settings;
        internal ILaunchpadConfig _config;

        [DllImport("wininet.dll", CharSet = CharSet.Auto)]
        private static extern bool InternetGetConnectedState(ref int lpdwFlags, int dwReserved);

        public void Initialise(ILaunchpadConfig config)
        {
            if (config == null)
            {
                throw new ArgumentNullException(nameof(config));
            }

            _config = config;
            _baseUri = config.BaseUri;
            
            // RelativeOrAbsolute accepts relative strings too; a null base URI fails here and
            // throws.
            if (!Uri.TryCreate(_baseUri, UriKind.RelativeOrAbsolute, out Uri baseUri))
            {
                throw new InvalidOperationException("Invalid base url specified for server settings");
            }

            var settings = new ServerLaunchpadSettings(baseUri);
            settings.Load();
            _settings = settings;
        }

        public bool IsConnectionAvailable()
        {
            // The returned connection flags are ignored; only the boolean result is used.
            int desc = 0; ;
            return InternetGetConnectedState(ref desc, 0);
        }
        public bool IsHostAvailable()
        {
            if (IsConnectionAvailable() && Uri.TryCreate(_baseUri, UriKind.RelativeOrAbsolute, out Uri baseUri))
            {
                var uri = new StringBuilder(baseUri.ToString());
                // Probes the ServerConfig.xml file under the base rather than the base itself. A
                // separator is added only when the base lacks one.
                if (!uri.ToString().EndsWith("\\") && !uri.ToString().EndsWith("/"))
                {
                    uri.Append("\\");
                }
                uri.Append("ServerConfig.xml");

                return IsHostAvailable(uri.ToString());
            }
            return false;
        }

        public bool IsHostAvailable(string host)
        {
            return ConnectionTester.IsHostAvailable(host);
        }

        public virtual Uri GetUri(int pageId)
        {

            if (TryGetPageName(pageId, out string page))
            {
                if (Uri.TryCreate(_baseUri, UriKind.RelativeOrAbsolute, out Uri serverUri))
                {
                    if (Uri.TryCreate(page, UriKind.RelativeOrAbsolute, out Uri pageUri))
                    {
                        // An absolute page URI keeps only its path and query, which are resolved
                        // against the server base. A page entry therefore always targets the
                        // configured server.
                        if (pageUri.IsAbsoluteUri)
                        {
                            Uri.TryCreate(serverUri, pageUri.PathAndQuery, out pageUri);
                            return pageUri;
                        }
                        Uri.TryCreate(serverUri, pageUri, out pageUri);
                        return pageUri;
                    }
                    return pageUri;
                }
            }
            return null;
        }

        public int GetPageVersion(int pageId)
        {
            int version = 0;
            if (_settings != null)
            {
                _settings.TryGetPageVersion(pageId, out version);
            }
            return version;
        }

        public string GetSetting(int pageId, string name)
        {
            if( _settings != null)
            {
                return _settings.GetSetting(pageId, name);
            }
            return string.Empty;
        }

        private bool TryGetPageName(int pageId, out string page)
        {
            page = string.Empty;
            if( _config != null)
            {
                // In test-in-live mode every page id maps to the single test harness URL and the
                // server settings are bypassed.
                if( _config.TestInLive)
                {
                    page = _config.TestHarnessUrl;
                    return true;
                }
            }

            return _settings != null && _settings.TryGetPageName(pageId, out page);
        }
    }
}
