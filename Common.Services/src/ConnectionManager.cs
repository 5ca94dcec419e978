/*
 * Checks network connectivity through the Windows wininet InternetGetConnectedState call, either
 * returning the result or throwing InternetConnectionUnavailableException when offline.
 */
namespace Common.Services
{
    using System.Runtime.InteropServices;
    using Interfaces;

    public class ConnectionManager : IConnectionManager
    {
        [DllImport("wininet.dll", CharSet = CharSet.Auto)]
        private static extern bool InternetGetConnectedState(ref int lpdwFlags, int dwReserved);

        public void CheckInternetConnection()
        {
            if (!HasInternetConnection())
            {
                throw new InternetConnectionUnavailableException(InternetConnectionUnavailableException._DEFAULTMESSAGE);
            }
        }

        public bool HasInternetConnection()
        {
            // The connection flags are filled in but not read; only the boolean result matters.
            var flags = 0;
            return InternetGetConnectedState(ref flags, 0);
        }
    }
}
