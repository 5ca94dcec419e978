using System;

namespace ExportDocuments.AppServices.Settings
{
    /// <summary>
    /// Persisted to XML through XmlSerialisation; the initial values apply whenever the file omits
    /// a property or cannot be read.
    /// </summary>
    public class Settings
    {
        public string Environment { get; set; } = "PROD";
        /// <summary>
        /// Max amount of time to wait for the Web Service to return a response (in milliseconds)
        /// </summary>
        public int MaxWaitTime { get; set; } = 3600000;
        /// <summary>
        /// Max amount of previously downloaded references to look back at when determining
        /// whether to attempt to download a reference
        /// </summary>
        public int MaxHistoricReferences { get; set; } = 5000;
        /// <summary>
        /// Max amount of time to wait for the Sage ONE API to return a response for settings or configuration
        /// </summary>
        public int ConfigTimeout { get; set; } = 1000;
        /// <summary>
        /// Page size for upload
        /// </summary>
        public int UploadPageSize { get; set; } = 500;
        /// <summary>
        /// Page size for download
        /// </summary>
        public int DownloadPageSize { get; set; } = 250;
        /// <summary>
        /// Sample folder used to test.
        /// </summary>
        public string MockFolder { get; set; } = @"C:\Temp\Mock";

        /// <summary>
        /// The flags below default to false when missing from the file.
        /// </summary>
        public bool LogJson { get; set; }

        public bool Log { get; set; }

        public bool EnableProfiling { get; set; }

        public bool UseMockFilesAndFolders { get; set; }

        #region Environment - v2 BreadandButter

        /// <summary>
        /// No defaults are set for these addresses, so each stays null unless the settings file
        /// provides it.
        /// </summary>
        public string ServiceUrl { get; set; }

        public string MigrationServiceUrl { get; set; }

        public string ManagementConsoleUrl { get; set; }

        public string EmployerPortalUrl { get; set; }

        public string CakePortalUrl { get; set; }

        public string CloudIdAudience { get; set; }

        public string CloudIdScope { get; set; }

        public string OldServiceUrl { get; set; }

        public string OldManagementConsoleUrl { get; set; }

        public string OldEmployerPortalUrl { get; set; }

        public string FilesAndFoldersUrl { get; set; }

        #endregion
    }
}
