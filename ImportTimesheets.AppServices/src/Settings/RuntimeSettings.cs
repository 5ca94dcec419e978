/*
 * Loads the timesheet feature's runtime configuration once per process and exposes it through
 * RuntimeSettings.Instance. Settings is the JSON shape read from the shared feature settings. When
 * that yields nothing, an XML file on the desktop is tried, and when that is missing too, the
 * Settings defaults are used. For JSON or defaults, the numeric and flag values are copied across,
 * and the URLs, scope and client id are chosen by the Environment name. An instance read from XML
 * is used exactly as loaded.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace ImportTimesheets.AppServices.Settings
{
    public class Settings
    {
        public string Environment { get; set; } = "PROD";
        /// <summary>
        /// 1 × 60 × 60 × 1000 = 3,600,000 milliseconds.
        /// </summary>
        public int MaxWaitTime { get; set; } = 1 * 60 * 60 * 1000;//1hour
        public bool Log { get; set; }
        public bool EnableProfiling { get; set; }

        public int ConfigTimeout { get; set; } = 1 * 1000;//1 second (allowance for network issues)
        
        public bool LogJson { get; set; }
        
        public int UploadPageSize { get; set; } = 500;
        
        //For backwards compatibility
        public string ServiceUrl { get; set; }
        public string EmployerPortalUrl { get; set; }
        public string ManagementConsoleUrl { get; set; }

        public string OldServiceUrl { get; set; }
        public string OldManagementConsoleUrl { get; set; }
        public string OldEmployerPortalUrl { get; set; }
    }

    /// <summary>
    /// Saved in LocalData - fallback when key Vault not available
    /// </summary>
    public class RuntimeSettings
    {
        public static RuntimeSettings Instance
        {
            get
            {
                // Loaded under a lock, so concurrent first access builds the instance once and no
                // thread sees it before its URLs are set.
                lock (_instanceLock)
                {
                    // Every read takes the lock, even after the first load; Load returns at once
                    // once _instance is set.
                    Load();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Set on first access and never cleared, so later changes to the settings sources are not
        /// picked up within the same process.
        /// </summary>
        private static RuntimeSettings _instance;
        private static readonly object _instanceLock = new object();

        private static void Load()
        {
            if(_instance == null)
            {
                var settings = global::Common.Services.Convert.FromJson<Settings>(global::Common.Services.Settings.Settings.GetSettings(global::Common.Services.Settings.Feature.TimesheetHM), false);

                // A null result from the JSON read is the only trigger for the XML fallback.
                if (settings == null) //for backwards compatibility
                {
                    // An instance read from XML is stored directly and skips the environment
                    // switch below, so its URLs, scope and client id come only from the file.
                    _instance = XmlSerialisation.Deserialise<RuntimeSettings>(ConfigFilePath);
                    if (_instance == null)
                    {
                        // Defaults are applied only when neither source yields settings, so the
                        // block below always has a non-null settings object to copy from.
                        settings = new Settings();
                    }
                }
                
                if (_instance == null)
                {
                    _instance = new RuntimeSettings
                    {
                        ConfigTimeout = settings.ConfigTimeout,
                        EnableProfiling = settings.EnableProfiling,
                        Log = settings.Log,
                        LogJson = settings.LogJson,
                        MaxWaitTime = settings.MaxWaitTime,
                        UploadPageSize = settings.UploadPageSize,
                    };

                    // Matching is case-insensitive through ToUpper; any other value, including the
                    // default "PROD", falls through to the live branch.
                    switch (settings.Environment.ToUpper())
                    {
                        case "DEV": // Dev
                            // DEV reads its URLs from the Old* settings instead of fixed values,
                            // so they stay null unless the JSON supplies them.
                            _instance.serviceurl = settings.OldServiceUrl;
                            _instance.ManagementConsoleUrl = settings.OldManagementConsoleUrl;
                            _instance.EmployerPortalUrl = settings.OldEmployerPortalUrl;
                            _instance.Scope = "YOUR_NONPROD_SCOPE"; // the old Dev environment will have this scope
                            _instance.ClientId = "YOUR_NONPROD_CLIENT_ID";
                            break;
                        case "QA": // QA
                            _instance.serviceurl = "https://qa.portal.example";
                            _instance.ManagementConsoleUrl = "https://qa.portal.example/api/1.0/auth/";
                            _instance.EmployerPortalUrl = "https://qa.portal.example/employer/";

                            _instance.Scope = "YOUR_NONPROD_SCOPE"; // both QA and PP environ(PEN-19750) have this scope
                            _instance.ClientId = "YOUR_NONPROD_CLIENT_ID";
                            break;
                        case "QB": // QB
                            _instance.serviceurl = "https://qb.portal.example";
                            _instance.ManagementConsoleUrl = "https://qb.portal.example/api/1.0/auth/";
                            _instance.EmployerPortalUrl = "https://qb.portal.example/employer/";

                            _instance.Scope = "YOUR_NONPROD_SCOPE"; // both QA and PP environments(PEN-19750) have this scope
                            _instance.ClientId = "YOUR_NONPROD_CLIENT_ID";
                            break;
                        case "PP": // PP
                            _instance.serviceurl = "https://pp.portal.example";
                            _instance.ManagementConsoleUrl = "https://pp.portal.example/api/1.0/auth/";
                            _instance.EmployerPortalUrl = "https://pp.portal.example/employer/";

                            _instance.Scope = "YOUR_NONPROD_SCOPE"; // both QA and PP environments(PEN-20165) have this scope
                            _instance.ClientId = "YOUR_NONPROD_CLIENT_ID";
                            break;
                        default: // LIVE
                            _instance.serviceurl = "https://portal.example";
                            _instance.ManagementConsoleUrl = "https://portal.example/api/1.0/auth/";
                            _instance.EmployerPortalUrl = "https://portal.example/employer/";

                            _instance.Scope = "YOUR_LIVE_SCOPE"; // the live environment has this scope
                            _instance.ClientId = "YOUR_LIVE_CLIENT_ID";
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// The XML fallback is read from Timesheets.xml in the current user's Desktop folder.
        /// </summary>
        private static string ConfigFilePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "Timesheets.xml");
        private static string LogFilePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "Timesheets.txt");

        /// <summary>
        /// XmlSerializer matches the element names given here, not the property names, so the XML
        /// file must use these names exactly as written.
        /// </summary>
        [XmlElement(ElementName = "serviceurl")]
        public string serviceurl { get; set; }

        [XmlElement(ElementName = "employerportalurl")]
        public string EmployerPortalUrl { get; set; }

        [XmlElement(ElementName = "managmentconsoleurl")]
        public string ManagementConsoleUrl { get; set; }

        [XmlElement(ElementName = "clientid")]
        public string ClientId { get; set; }

        [XmlElement(ElementName = "scope")]
        public string Scope { get; set; }
        
        /// <summary>
        /// None of these properties has an initialiser, so an element missing from the XML leaves
        /// an int at 0 and a bool at false, unlike the Settings defaults used on the JSON route.
        /// </summary>
        [XmlElement(ElementName = "maxwaittime")]
        public int MaxWaitTime { get; set; }
        
        [XmlElement(ElementName = "log")]
        public bool Log { get; set; }
        
        [XmlElement(ElementName = "enableprofiling")]
        public bool EnableProfiling { get; set; }

        [XmlElement(ElementName = "timeout")]
        public int ConfigTimeout { get; set; }

        [XmlElement(ElementName = "logjson")]
        public bool LogJson { get; set; }

        [XmlElement(ElementName = "uploadpagesize")]
        public int UploadPageSize { get; set; }
        
        [XmlElement(ElementName = "oldServiceurl")]
        public string OldServiceUrl { get; set; }

        [XmlElement(ElementName = "oldManagmentconsoleurl")]
        public string OldManagementConsoleUrl { get; set; }

        [XmlElement(ElementName = "oldEmployerportalurl")]
        public string OldEmployerPortalUrl { get; set; }
    }
}
