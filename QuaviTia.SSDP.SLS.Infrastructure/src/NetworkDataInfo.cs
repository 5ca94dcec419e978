using System;
using System.Net;
using System.Runtime.InteropServices;

namespace QuaviTia.SSDP.SLS.Infrastructure
{
    /// <summary>
    /// Checks for working internet access and reports the system proxy, both starting from
    /// wininet's InternetGetConnectedState. CheckInternetConnection trusts a connected result only
    /// after a request to a fixed URL succeeds within three seconds, sent through the system proxy
    /// with the current user's credentials; any exception during that request counts as offline.
    /// GetProxyAddress returns "N/A" unless wininet reports a proxy connection, otherwise the proxy
    /// URI chosen for that same URL.
    /// </summary>
    internal static class NetworkDataInfo
    {
        /// <summary>
        /// Bit flags as wininet fills them; several can be set at once, so they are tested with
        /// bitwise AND.
        /// </summary>
        [Flags]
        private enum InternetConnectionState_e : int
        {
            INTERNET_CONNECTION_MODEM = 0x1,
            INTERNET_CONNECTION_LAN = 0x2,
            INTERNET_CONNECTION_PROXY = 0x4,
            INTERNET_RAS_INSTALLED = 0x10,
            INTERNET_CONNECTION_OFFLINE = 0x20,
            INTERNET_CONNECTION_CONFIGURED = 0x40,
        }

        /// <summary>
        /// Used both as the connectivity probe and as the destination for proxy lookup.
        /// </summary>
        private const string URL_GOOGLE = @"http://www.google.com";

        [DllImport("wininet.dll", CharSet = CharSet.Auto)]
        private static extern bool InternetGetConnectedState(ref InternetConnectionState_e lpdwFlags, int dwReserved);

        public static bool CheckInternetConnection()
        {
            InternetConnectionState_e flags = 0;

            bool isConnected = InternetGetConnectedState(ref flags, 0);

            // LAN connection doesn't guarantee actual internet connectivity.
            // Check this by sending a dummy request to Google...
            if (isConnected)
            {
                HttpWebRequest request;

                try
                {
                    request = (HttpWebRequest)WebRequest.Create(URL_GOOGLE);
                    // Timeout is in milliseconds, so the probe gives up after three seconds.
                    request.Timeout = 3000;
                    var proxy = WebRequest.GetSystemWebProxy();
                    // Sends the logged-on user's default credentials to the proxy, for proxies
                    // that require authentication.
                    proxy.Credentials = CredentialCache.DefaultCredentials;
                    request.Proxy = proxy;
                    request.PreAuthenticate = true;

                    // The response is disposed immediately; only reaching it matters, and an error
                    // status makes GetResponse throw, which is caught below as offline.
                    using (request.GetResponse())
                    {
                    }
                }
                catch
                {
                    isConnected = false;
                }
            }

            return isConnected;
        }

        public static string GetProxyAddress()
        {
            string proxyURL = "N/A";

            InternetConnectionState_e flags = 0;

            // The return value is ignored; only the flags it fills in are used.
            InternetGetConnectedState(ref flags, 0);

            // For example, flags 0x6 (LAN with PROXY) select the proxy lookup, while 0x2 (LAN
            // only) leaves "N/A".
            if ((flags & InternetConnectionState_e.INTERNET_CONNECTION_PROXY) == InternetConnectionState_e.INTERNET_CONNECTION_PROXY)
            {
                IWebProxy proxy = System.Net.WebRequest.GetSystemWebProxy();
                Uri uri = new Uri(URL_GOOGLE);

                proxyURL = proxy.GetProxy(uri).AbsoluteUri;
            }

            return proxyURL;
        }
    }
}
