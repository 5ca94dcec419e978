using System;
using System.Diagnostics.CodeAnalysis;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.Employees.HR.Options;

namespace QuaviTia.Payroll.UI.Employees.HR.Model
{
    /// <summary>
    /// Export settings with built-in defaults: production environment, no logging, and fixed batch
    /// sizes and timeouts.
    /// </summary>
    public class ExportDocumentsConfiguration
    {
        /// <summary>
        /// Logs the JSON for API calls.
        /// </summary>
        public bool LogJson { get; set; } = false;

        /// <summary>
        /// Logs errors for API calls.
        /// </summary>
        public bool Log { get; set; } = false;

        /// <summary>
        /// Enables profiling.
        /// </summary> 
        public bool EnableProfiling { get; set; } = false;

        /// <summary>
        /// Gets the environment.
        /// </summary>
        public string Environment { get; set; } = "PROD";

        /// <summary>
        /// Gets the maximum length of time to wait for a job ot complete.
        /// </summary>
        public int MaxWaitTime { get; set; } = 3600000;

        /// <summary>
        /// Defaults to 5000.
        /// </summary>
        public int MaxHistoricReferences { get; set; } = 5000;

        /// <summary>
        /// Gets the configuration timeout.
        /// </summary>
        public int ConfigTimeout { get; set; } = 1000;

        /// <summary>
        /// Gets the number of employees to upload in a single batch.
        /// </summary>
        public int UploadPageSize { get; set; } = 500;

        /// <summary>
        /// Gets the number of employees to download in a single batch.
        /// </summary>
        public int DownloadPageSize { get; set; } = 250;

        /// <summary>
        /// Sets true to use local file and folder data for payslip
        /// </summary>
        public bool UseMockFilesAndFolders { get; set; } = false;

        /// <summary>
        /// Gets the base API url.
        /// </summary>
        public string ServiceUrl { get; set; }

        /// <summary>
        /// Gets the migration service API url.
        /// </summary>
        public string MigrationServiceUrl { get; set; }

        /// <summary>
        /// Gets the management console url.
        /// </summary>
        public string ManagementConsoleUrl { get; set; }

        /// <summary>
        /// Gets the employer portal url.
        /// </summary>
        public string EmployerPortalUrl { get; set; }

        /// <summary>
        /// Gets or sets the cake portal url.
        /// </summary>
        public string CakePortalUrl { get; set; }

        /// <summary>
        /// Gets the audience.
        /// </summary>
        public string CloudIdAudience { get; set; }

        /// <summary>
        /// Gets the scope.
        /// </summary>
        public string CloudIdScope { get; set; }

        /// <summary>
        /// Gets the old API url.
        /// </summary>
        public string OldServiceUrl { get; set; }

        /// <summary>
        /// Gets the old management console url.
        /// </summary>
        public string OldManagementConsoleUrl { get; set; }

        /// <summary>
        /// Gets the old employer portal url.
        /// </summary>
        public string OldEmployerPortalUrl { get; set; }

        /// <summary>
        /// Gets the folders and files url.
        /// </summary>
        public string FilesAndFoldersUrl { get; set; }

        /// <summary>
        /// Gets the mock path.
        /// </summary>
        public string MockFolder { get; set; } = "C:\\Temp\\Mock";
    }
}
