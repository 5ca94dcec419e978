using Common.Services;
using Common.Services.Interfaces.CloudId;
using Common.Services.Settings;
using FeatureSettings = Common.Services.Settings.Settings;

namespace QuaviTia.Services.CloudID
{
    /// <summary>
    /// The <see cref="RuntimeSettings"/> is a singleton wrapper for the JSON settings file.
    /// This class exposes the settings as properties that are readable throughout the application.
    /// The settings are defined in the <see cref="Settings"/> class.
    /// </summary>
    public class RuntimeSettings
    {
        private static RuntimeSettings _instance;
        private static readonly object _instanceLock = new object();

        public static RuntimeSettings Instance
        {
            get
            {
                // Every read goes through Load, which builds the instance only on the first call
                // while the field is still null, so later edits to the settings file are not seen
                // until the process restarts. Load runs under a lock, so concurrent first calls
                // build one instance and none sees it before the switch has set its addresses.
                lock (_instanceLock)
                {
                    Load();
                }
                // This is never null after Load, because a missing or unreadable settings file
                // falls back to the defaults in Settings.
                return _instance;
            }
        }

        /// <summary>
        /// The url for the runtime settings. This is the DEV or PROD webservice url depending on if we're running the
        /// extension locally or in production.
        /// In the case of Settings = PROD, the accction cloud production web service url is used.
        /// </summary>
        public string ServiceUrl { get; protected set; }

        /// <summary>
        /// The url for the migration settings. This is the DEV or PROD webservice url depending on if we're running the
        /// extension locally or in production.
        /// In the case of Settings = PROD, the accction cloud production web service url is used.
        /// </summary>
        public string MigrationServiceUrl { get; set; }

        /// <summary>
        /// This is the URL for the employer portal. The user interface that the users log onto in order to process their
        /// payroll via ESC.
        /// In the case of Settings = PROD, the accction production url is used.
        /// </summary>
        public string EmployerPortalUrl { get; set; }

        /// <summary>
        /// This is the url for the employer portal on the CAKE pay web site
        /// </summary>
        public string CakePortalUrl { get; set; }


        /// <summary>
        /// This is the URL for the management console. This is where the end users are directed to to create a new
        /// employer to process their payroll.
        /// In the case of Settings = PROD, a generic production URL is used.
        /// </summary>
        public string ManagementConsoleUrl { get; set; }

        /// <summary>
        /// The authorisation scope requested from the cloud ID service.
        /// </summary>
        public string Scope { get; set; }

        /// <summary>
        /// The HTTP maximum wait time in milliseconds.
        /// </summary>
        public int MaxWaitTime { get; set; }

        /// <summary>
        /// Enables logging when true.
        /// </summary>
        public bool Log { get; set; }

        /// <summary>
        /// Profiles the application when true. Cannot be set via the UI, only the settings,json file for debugging
        /// purposes.
        /// </summary>
        public bool EnableProfiling { get; set; }

        /// <summary>
        /// The HTTP Config timeout in milliseconds.
        /// </summary>
        public int ConfigTimeout { get; set; }

        /// <summary>
        /// Enables JSON logging when true.
        /// </summary>
        public bool LogJson { get; set; }

        /// <summary>
        /// Chunk size for uploads to the cloud. Note that while it can be changed in settings.json it can never be
        /// changed via the UI.
        /// </summary>
        public int UploadPageSize { get; set; }

        /// <summary>
        /// Chunk size for downloads from the cloud. Note that while it can be changed in settings.json it can never be
        /// changed via the UI.
        /// </summary>
        public int DownloadPageSize { get; set; }

        /// <summary>
        /// When true, uses local file system to emulate SharePoint. 
        /// Note that while it can be changed in settings.json it can never be changed via the UI.
        /// </summary>
        public bool UseMockFilesAndFolders { get; set; }

        /// <summary>
        /// The root of the local file system.
        /// </summary>
        public string MockFolder { get; set; }

        /// <summary>
        /// The cloud ID audience.
        /// </summary>
        public string Audience { get; set; }

        /// <summary>
        /// Nothing in Load sets this, so it stays null unless a caller assigns it before asking for
        /// the context.
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// A new context is built on each call from the current Audience, Scope and UserId, so
        /// changes made to these properties later show up in the next context.
        /// </summary>
        public CloudIdContext GetCloudIdContext()
        {
            var result = new CloudIdContext
            {
                Audience = Audience,
                Scope = Scope,
                UserId = UserId
            };

            return result;
        }

        /// <summary>
        /// Load builds the instance in a fixed order: read the file, fall back to defaults, copy
        /// the plain values, then choose the environment addresses. The switch writes into the
        /// instance, so it must run after the instance is created.
        /// </summary>
        private static void Load()
        {
            if (_instance == null)
            {
                // A null result means there is no settings text for this feature, and the
                // conversion is skipped.
                var json = FeatureSettings.GetSettings(Feature.CloudID);
                var settings = json == null ? null : Convert.FromJson<Settings>(json, false);

                // Whether the file is absent or cannot be parsed into Settings, the defaults
                // apply, which select PROD.
                if (settings == null)
                {
                    settings = new Settings();
                }

                // These values are copied as they are, with no range checks. A zero or negative
                // page size or timeout goes straight through to callers.
                _instance = new RuntimeSettings
                {
                    ConfigTimeout = settings.ConfigTimeout,
                    EnableProfiling = settings.EnableProfiling,
                    Log = settings.Log,
                    LogJson = settings.LogJson,
                    MaxWaitTime = settings.MaxWaitTime,
                    UploadPageSize = settings.UploadPageSize,
                    DownloadPageSize = settings.DownloadPageSize,
                    UseMockFilesAndFolders = settings.UseMockFilesAndFolders,
                    MockFolder = settings.MockFolder
                };
             
                // The scope is one space-separated string, so every part except the last must end
                // with a space. Without it, two permission names would join into one unknown name.
                // The same string is used in every environment.
                const string authScope =
                    "openid " +
                    "token " +
                    "access_token " +
                    "offline_access " +
                    "email " +
                    "employer.company:write " +
                    "employer.company:read " +
                    "employer.company_service:write " +
                    "employer.employee:write " +
                    "employer.employee:read " +
                    "employer.employee_service:write " +
                    "employer.person:read " +
                    "employer.person:write " +
                    "employer.tax_year:read " +
                    "employer.restriction:read " +
                    "employer.restriction:write " +
                    "employer.message:read " +
                    "employer.message:write " +
                    "employer.group:read " +
                    "employer.group:write " +
                    "employer.person_group:read " +
                    "employer.person_group:write " +
                    "employer.email:resend_welcome " +
                    "employer.payslip:write " +
                    "employer.payslip:read " +
                    "employer.payslip_settings:read " +
                    "employer.payslip_settings:write " +
                    "employer.pay_type:read " +
                    "employer.pay_type:write " +
                    "employer.employment_pay_type:read " +
                    "employer.employment_pay_type:write " +
                    "employer.document:read " +
                    "employer.document:write " +
                    "employer.document_settings:read " +
                    "employer.document_settings:write " +
                    "employer.p60:write " +
                    "employer.p60:read " +
                    "employer.timesheet:read " +
                    "employer.starter:read " +
                    "employer.starter:write " +
                    "employer.leaver:read " +
                    "employer.leaver:write " +
                    "employer.employee_update:read " +
                    "employer.employee_update:write " +
                    "employer.employee_absence:read " +
                    "employer.employee_absence:write";

                // Check what environment we're running in.
                switch (settings.Environment.ToUpper())
                {
                    // Only DEV reads its four service addresses from the settings file, so an
                    // empty field there gives a null address. Every other environment ignores
                    // those fields and uses fixed addresses.
                    case "DEV":
                        _instance.ServiceUrl = settings.ServiceUrl;
                        _instance.MigrationServiceUrl = settings.MigrationServiceUrl;
                        _instance.ManagementConsoleUrl = settings.ManagementConsoleUrl;
                        _instance.EmployerPortalUrl = settings.EmployerPortalUrl;
                        // The {0} placeholder is filled in later by a string format call. The
                        // other portal URLs have no placeholder.
                        _instance.CakePortalUrl = "https://{0}.cakehr.lv/signin";
                        _instance.Scope = authScope;
                        _instance.Audience = "ess/employer";
                        break;
                    case "QA":
                        _instance.ServiceUrl = "https://qa-api.devhost.example/cloud-connected/api/v1/";
                        _instance.MigrationServiceUrl = "https://qa-migration.devhost.example/api/v1/";
                        _instance.ManagementConsoleUrl = "https://qa.devhost.example/";
                        _instance.EmployerPortalUrl = "https://qa.devhost.example/";
                        _instance.CakePortalUrl = "https://{0}.cakehr.lv/signin";
                        _instance.Scope = authScope;
                        _instance.Audience = "ess/employer";
                        break;
                    // QB uses exactly the same addresses as QA.
                    case "QB":
                        _instance.ServiceUrl = "https://qa-api.devhost.example/cloud-connected/api/v1/";
                        _instance.MigrationServiceUrl = "https://qa-migration.devhost.example/api/v1/";
                        _instance.ManagementConsoleUrl = "https://qa.devhost.example/";
                        _instance.EmployerPortalUrl = "https://qa.devhost.example/";
                        _instance.CakePortalUrl = "https://{0}.cakehr.lv/signin";
                        _instance.Scope = authScope;
                        _instance.Audience = "ess/employer";
                        break;
                    case "PP":
                        _instance.ServiceUrl = "https://pp-api.devhost.example/cloud-connected/api/v1/";
                        // Unlike the other environments, this migration address has no "/api/v1/"
                        // path.
                        _instance.MigrationServiceUrl = "http://pp-migration.devhost.example";
                        _instance.ManagementConsoleUrl = "https://pp.devhost.example/";
                        _instance.EmployerPortalUrl = "https://pp.devhost.example/";
                        _instance.CakePortalUrl = "https://{0}.cakehr.lv/signin";
                        _instance.Scope = authScope;
                        _instance.Audience = "ess/employer";
                        break;
                    // Any unrecognised environment name falls through to PROD. The match is
                    // case-insensitive because the name is upper-cased first, so "dev" selects DEV
                    // and a misspelled name selects the live addresses.
                    case "PROD":
                    default:
                        _instance.ServiceUrl = "https://prodhost.example/cloud-connected/api/v1/";
                        _instance.MigrationServiceUrl = "https://prod-migration.prodhost.example/api/v1/";
                        _instance.ManagementConsoleUrl = "https://prodhost.example/employer/";
                        _instance.EmployerPortalUrl = "https://prodhost.example/employer/";
                        // The live portal uses a different host domain from the DEV, QA, QB and PP
                        // entries.
                        _instance.CakePortalUrl = "https://{0}.cake.hr/signin";
                        _instance.Scope = authScope;
                        _instance.Audience = "ess/employer";
                        break;
                }
            }
        }
    }
}
