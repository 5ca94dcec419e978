using System.Net;

namespace QuaviTia.Payroll.API.Helpers
{
    public static class SecurityProtocolHelper
    {
        /// <summary>
        /// Lets the process's web calls use TLS 1.2, keeping the protocols already allowed.
        /// </summary>
        public static void SetTLSVersion()
        {
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
        }
    }
}
