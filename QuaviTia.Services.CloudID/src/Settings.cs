namespace QuaviTia.Services.CloudID
{
    /// <summary>
    /// The JSON settings file describes the environment that the plug-in is running within.
    /// Altering these settings can break the plug-in.
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// If the file leaves this out, the live environment is used. Names other than DEV, QA, QB
        /// and PP also end up as PROD.
        /// </summary>
        public string Environment { get; set; } = "PROD";
        public bool LogJson { get; set; }
        public bool Log { get; set; }
        public bool EnableProfiling { get; set; }
        /// <summary>
        /// 3600000 ms is one hour.
        /// </summary>
        public int MaxWaitTime { get; set; } = 3600000;
        /// <summary>
        /// 1000 ms is one second.
        /// </summary>
        public int ConfigTimeout { get; set; } = 1000;
        /// <summary>
        /// This is the number of items sent in each upload chunk.
        /// </summary>
        public int UploadPageSize { get; set; } = 500;
        /// <summary>
        /// This is the number of items requested in each download chunk, half the upload size by
        /// default.
        /// </summary>
        public int DownloadPageSize { get; set; } = 250;
        public bool UseMockFilesAndFolders { get; set; }
        public string MockFolder { get; set; } = @"C:\Temp\Mock";
        /// <summary>
        /// These four addresses are used only when Environment is DEV.
        /// </summary>
        public string ServiceUrl { get; set; }
        public string MigrationServiceUrl { get; set; }
        public string ManagementConsoleUrl { get; set; }
        public string EmployerPortalUrl { get; set; }
        /// <summary>
        /// RuntimeSettings never reads this value. The audience is fixed in code.
        /// </summary>
        public string CloudIdAudience { get; set; }
        /// <summary>
        /// RuntimeSettings never reads this value. The scope is fixed in code.
        /// </summary>
        public string CloudIdScope { get; set; }
    }
}
