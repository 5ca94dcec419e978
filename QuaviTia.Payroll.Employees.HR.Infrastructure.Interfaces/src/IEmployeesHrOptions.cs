/*
 * Declares the settings the HR employees integration reads. It extends the shared ISageOptions
 * with base URLs for the connected bridge, org, ERM, documents and access control services, and
 * with Cloud ID client settings. It also holds limits for waiting, timeouts, retries, concurrency
 * and paging.
 */
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Common.Interfaces;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces
{
    public interface IEmployeesHrOptions : ISageOptions
    {
        string SageConnectedBridgeUrl { get; set; }
        string SageOrgUrl { get; set; }
        string SageErmUrl { get; set; }
        string SageDocumentsUrl { get; set; }
        string SageAccessControlUrl { get; set; }
        string HrHostname { get; set; }
        string CloudIdClientId { get; set; }
        string CloudIdAudience { get; set; }
        string CloudIdScope { get; set; }
        int MaxWaitTime { get; set; }
        int ConfigTimeout { get; set; }
        bool PreProdSolviVan { get; set; }
        bool LogJsonPayloads { get; set; }
        int MaxRetries { get; set; }
        int Concurrency { get; set; }
        /// <summary>
        /// Upload and download page sizes are kept apart, so batches sent and pages requested can
        /// be sized differently.
        /// </summary>
        int UploadPageSize { get; set; }
        int DownloadPageSize { get; set; }
    }
}
