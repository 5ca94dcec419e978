using Microsoft.Extensions.Logging;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.AccessControl
{
    /// <summary>
    /// Reaches the access control service at BaseUrl (see AtlasClient).
    /// </summary>
    public partial class AccessControlClient : AtlasClient, IAccessControlClient
    {
        public AccessControlClient(ILogger logger, SageHttpClient httpClient)
            : base(logger, httpClient)
        {
        }
    }
}
