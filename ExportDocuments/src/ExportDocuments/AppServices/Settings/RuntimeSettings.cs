/*
 * Builds one shared set of service settings the first time Instance is read. It picks a settings
 * source, copies the time-outs, page sizes and flags, then sets the addresses and client id by
 * environment name. Later reads return that same object, so a value set through a public setter is
 * seen by every user of Instance. GetCloudIdContext reads the current values on each call.
 */
using System;
using System.IO;
using Common.Services;
using Common.Services.Interfaces.CloudId;
using Common.Services.Settings;
using SDK.CrossCutting;

namespace ExportDocuments.AppServices.Settings
{
    /// <summary>
    /// The addresses, time-outs and page sizes of the online services. They are read once, from
    /// the Cloud ID section of the payroll's settings file, else from ExportDocuments.xml on the
    /// desktop, else the defaults of <see cref="Settings"/> apply. Only the DEV environment takes its
    /// addresses from the settings; every other one has fixed addresses.
    /// </summary>
    public class RuntimeSettings
    {
        /// <summary>
        /// Null until the first Instance read, and never replaced after that, so changes to the
        /// settings sources made while running are not picked up.
        /// </summary>
        private static RuntimeSettings _instance;

        /// <summary>
        /// Each access calls Load, but it only builds the instance once.
        /// </summary>
        public static RuntimeSettings Instance
        {
            get
            {
                Load();
                return _instance;
            }
        }

        /// <summary>
        /// Evaluated on each use, from the current user's desktop folder, and read only when the
        /// Cloud ID settings give no object.
        /// </summary>
        private static string ConfigFilePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "ExportDocuments.xml");

        private static void Load()
        {
            if (_instance == null)
            {
                // Each source is tried only when the one before yields null. A Cloud ID entry that
                // parses wins even if the desktop file exists, and fields it lacks are not filled
                // from that file.
                var settings = Common.Services.Settings.Settings.GetSettings(Feature.CloudID).FromJson<Settings>(false)
                               ?? XmlSerialisation.Deserialise<Settings>(ConfigFilePath)
                               ?? new Settings();

                // These copied values and the Scope and Audience defaults are the same for every
                // environment; only DEV may replace Scope and Audience below.
                var instance = new RuntimeSettings
                {
                    MaxWaitTime = settings.MaxWaitTime,
                    MaxHistoricReferences = settings.MaxHistoricReferences,
                    ConfigTimeout = settings.ConfigTimeout,
                    UploadPageSize = settings.UploadPageSize,
                    DownloadPageSize = settings.DownloadPageSize,
                    MockFolder = settings.MockFolder,
                    LogJson = settings.LogJson,
                    Log = settings.Log,
                    EnableProfiling = settings.EnableProfiling,
                    UseMockFilesAndFolders = settings.UseMockFilesAndFolders,
                    Scope = "openid token access_token offline_access email",
                    Audience = "ess/employer"
                };

                // ToUpper makes the match case-insensitive, so "dev" picks DEV. A null Environment
                // becomes empty and, like any unknown name, falls to the default branch.
                switch ((settings.Environment ?? string.Empty).ToUpper())
                {
                    case "DEV":
                        // DEV copies the addresses as given, with no fallback, so one missing from
                        // the settings stays null.
                        instance.serviceurl = settings.ServiceUrl;
                        instance.filesandfoldersurl = settings.FilesAndFoldersUrl;
                        instance.ManagementConsoleUrl = settings.ManagementConsoleUrl;
                        instance.EmployerPortalUrl = settings.EmployerPortalUrl;
                        instance.CakePortalUrl = settings.CakePortalUrl;
                        // ?? keeps the default only when the setting is null; an empty string
                        // replaces it.
                        instance.Scope = settings.CloudIdScope ?? instance.Scope;
                        instance.Audience = settings.CloudIdAudience ?? instance.Audience;
                        // The client id is fixed even in DEV, and it is the same one that QA and
                        // PP use.
                        instance.ClientId = "YOUR_NONPROD_CLIENT_ID";
                        break;
                    case "QA":
                        instance.serviceurl = "https://qa.portal.example";
                        instance.filesandfoldersurl = "https://qa.portal.example/drive";
                        instance.ManagementConsoleUrl = "https://qa.portal.example/api/1.0/auth/";
                        instance.EmployerPortalUrl = "https://qa.portal.example/employer/";
                        instance.CakePortalUrl = "https://{0}.cakehr.lv/signin";
                        instance.ClientId = "YOUR_NONPROD_CLIENT_ID";
                        break;
                    case "PP":
                        instance.serviceurl = "https://pp.portal.example";
                        instance.filesandfoldersurl = "https://pp.portal.example/drive";
                        instance.ManagementConsoleUrl = "https://pp.portal.example/api/1.0/auth/";
                        instance.EmployerPortalUrl = "https://pp.portal.example/employer/";
                        instance.CakePortalUrl = "https://{0}.cakehr.lv/signin";
                        instance.ClientId = "YOUR_NONPROD_CLIENT_ID";
                        break;
                    // Reached for LIVE and also for an empty or unrecognised name, so a mistyped
                    // environment gets the live addresses and client id.
                    default: // LIVE
                        instance.serviceurl = "https://portal.example";
                        instance.filesandfoldersurl = "https://portal.example/drive";
                        instance.ManagementConsoleUrl = "https://portal.example/api/1.0/auth/";
                        instance.EmployerPortalUrl = "https://portal.example/employer/";
                        instance.CakePortalUrl = "https://{0}.cake.hr/signin";
                        instance.ClientId = "YOUR_LIVE_CLIENT_ID";
                        break;
                }

                _instance = instance;
            }
        }

        public string serviceurl { get; set; }

        public string filesandfoldersurl { get; set; }

        public string ManagementConsoleUrl { get; set; }

        public string EmployerPortalUrl { get; set; }

        /// <summary>
        /// A format string: {0} is the company's HR sub-domain.
        /// </summary>
        public string CakePortalUrl { get; set; }

        public string ClientId { get; set; }

        public string Scope { get; set; }

        public string Audience { get; set; }

        public int MaxWaitTime { get; set; }

        public int MaxHistoricReferences { get; set; }

        public int ConfigTimeout { get; set; }

        public int UploadPageSize { get; set; }

        public int DownloadPageSize { get; set; }

        public string MockFolder { get; set; }

        public bool LogJson { get; set; }

        public bool Log { get; set; }

        public bool EnableProfiling { get; set; }

        public bool UseMockFilesAndFolders { get; set; }

        /// <summary>
        /// The Cloud ID sign-in of the token's user: UserUUID, else the user name.
        /// </summary>
        public CloudIdContext GetCloudIdContext(IToken token)
        {
            // A new context is built from the current property values on each call. Only a null
            // UserUUID falls back to UserName, so an empty one is kept, and a null token throws.
            return new CloudIdContext
            {
                Audience = Audience,
                Scope = Scope,
                ClientId = ClientId,
                UserId = token.UserUUID ?? token.UserName
            };
        }
    }
}
