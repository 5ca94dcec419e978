/*
 * Holds configuration for the HR employee services, and one object serves both options interfaces
 * it implements. Each value keeps its default unless configuration sets it. The values are service
 * endpoint addresses, a host name, identity client settings, two flags and numeric limits. The
 * limits cover waiting, timeouts, page sizes, retries and concurrency.
 */
using QuaviTia.Payroll.Common.Interfaces;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces;

namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    public class EmployeesHrOptions : IEmployeesHrOptions, ISageOptions
    {
        public bool PreProdSolviVan { get; set; }
        public bool LogJsonPayloads { get; set; }
        public string SageConnectedBridgeUrl { get; set; } = "https://api.connected-services.example/bridge";
        public string SageOrgUrl { get; set; } = "https://api.connected-services.example/organisation";
        public string SageErmUrl { get; set; } = "https://api.connected-services.example/erm";
        public string SageDocumentsUrl { get; set; } = "https://api.connected-services.example/documents";
        public string SageAccessControlUrl { get; set; } = "https://api.connected-services.example/access-control";
        public string HrHostname { get; set; } = "hr-service.example";
        public string CloudIdClientId { get; set; } = "YOUR_CLOUD_ID_CLIENT_ID";
        public string CloudIdAudience { get; set; } = "SBCDS/Global";
        public string CloudIdScope { get; set; } = "openid email profile offline_access user:full";
        public int MaxWaitTime { get; set; } = 3600000;
        public int ConfigTimeout { get; set; } = 1000;
        /// <summary>
        /// By default, upload pages are twice the size of download pages: 500 against 250.
        /// </summary>
        public int UploadPageSize { get; set; } = 500;
        public int DownloadPageSize { get; set; } = 250;
        public int MaxRetries { get; set; } = 5;
        public int Concurrency { get; set; } = 5;
    }
}
