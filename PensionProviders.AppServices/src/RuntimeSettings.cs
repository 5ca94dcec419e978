using Common.Services;
using Common.Services.Interfaces.CloudId;
using Common.Services.Settings;
using SDK.CrossCutting;

namespace PensionProviders.AppServices
{
    /// <summary>
    /// Settings read from the feature configuration
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// The environment flag
        /// </summary>
        public string Environment { get; set; } = "PROD";

        public bool SaveJsonAsFile { get; set; }
        
        /// <summary>
        /// Default wait is 3600000 ms, which is one hour.
        /// </summary>
        public int MaxWaitTime { get; set; } = 3600000;
        
        /// <summary>
        /// ConfigTimeout and the other defaults apply when the feature configuration omits the
        /// value.
        /// </summary>
        public int ConfigTimeout { get; set; } = 1000;
        
        public int NumberOfRetries { get; set; } = 5;

        public bool Log { get; set; }

        public bool EnableProfiling { get; set; }

        /// <summary>
        /// The service API URL
        /// </summary>
        public string ServiceUrl { get; set; }

        /// <summary>
        /// The management console URL
        /// </summary>
        public string ManagementConsoleUrl { get; set; }
        
        /// <summary>
        /// Identity Service client Id
        /// </summary>
        public string ClientId { get; set; }
        
        public string Scope { get; set; }

        public string Audience { get; set; }
    }

    /// <summary>
    /// Runtime settings stored in a singleton. The properties are capitalised because R# will
    /// format our intellisense output. The lower case properties are serialised to be 
    /// consistent with service transactions.
    /// </summary>
    public class RuntimeSettings
    {
        static volatile RuntimeSettings _instance;
        static readonly object _instanceLock = new object();

        /// <summary>
        /// The instance is built once per process, and later changes to the feature configuration
        /// are not picked up.
        /// </summary>
        private static void Load()
        {
            if (_instance == null)
            {
                var settings = Common.Services.Settings.Settings.GetSettings(Feature.PensionProviders).FromJson<Settings>(false);
                if(settings == null)
                {
                    settings = new Settings();
                }
                // The second null check is backed by a lock, so concurrent first calls build
                // only one instance.
                lock (_instanceLock)
                {
                    if (_instance == null)
                    {
                        // Scope and Audience get fixed values here, and only the DEV branch replaces
                        // them with the configured ones.
                        var instance = new RuntimeSettings() { ConfigTimeout = settings.ConfigTimeout, EnableProfiling = settings.EnableProfiling, Log = settings.Log, SaveJsonAsFile = settings.SaveJsonAsFile, NumberOfRetries = settings.NumberOfRetries, MaxWaitTime = settings.MaxWaitTime, Scope = "openid token access_token offline_access email", Audience = "pded/api" };
                        // Upper casing makes the environment match case insensitive, and any unknown
                        // value falls to the production URLs. A null Environment in the configuration
                        // throws here.
                        switch (settings.Environment.ToUpper())
                        {
                            // Only DEV takes the URLs and client id from configuration.
                            case "DEV":
                                instance.serviceurl = settings.ServiceUrl;
                                instance.ManagementConsoleUrl = settings.ManagementConsoleUrl;
                                instance.ClientId = settings.ClientId;
                                instance.Scope = settings.Scope;
                                instance.Audience = settings.Audience;
                                break;
                            case "QA":
                                instance.serviceurl = "https://dsqa.example/api/dataservices/";
                                instance.ManagementConsoleUrl = "https://dsqa.example/dsmc/";
                                instance.ClientId = "<TEST_CLIENT_ID>";
                                break;
                            case "PP":
                                instance.serviceurl = "https://dspp.example/api/dataservices/";
                                instance.ManagementConsoleUrl = "https://dspp.example/dsmc/";
                                instance.ClientId = "<TEST_CLIENT_ID>";
                                break;
                            default:
                                instance.serviceurl = "https://ds.example/api/dataservices/";
                                instance.ManagementConsoleUrl = "https://ds.example/dsmc/";
                                instance.ClientId = "<PROD_CLIENT_ID>";
                                break;
                        }
                        _instance = instance;
                    }
                }
            }
        }

        public static RuntimeSettings Instance { get { Load(); return _instance; } }

        static string LogFilePath { get { return string.Format("{0}\\{1}", System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop), @"PDXLog.txt"); } }

        /// <summary>
        /// Lower case name kept so it serialises consistently with service transactions.
        /// </summary>
        public string serviceurl { get; set; }

        /// <summary>
        /// The management console URL
        /// </summary>
        public string ManagementConsoleUrl { get; set; }

        /// <summary>
        /// Identity Service client Id
        /// </summary>
        public string ClientId { get; set; }

        public string Scope { get; set; }

        public string Audience { get; set; }

        public bool SaveJsonAsFile { get; set; }

        public int MaxWaitTime { get; set; }

        public bool Log { get; set; }

        public bool EnableProfiling { get; set; }

        public int ConfigTimeout { get; set; }

        public int NumberOfRetries { get; set; }

        public RuntimeSettings()
        {

        }

        /// <summary>
        /// Returns a CloudId context used to call the service
        /// </summary>
        /// <param name="token">A token that contains user identification</param>
        /// <returns>The CloudId context</returns>
        public CloudIdContext GetCloudIdContext(IToken token)
        {
            // UserUUID is preferred, with UserName used when it is null.
            return new CloudIdContext()
            {
                Audience = Audience,
                Scope = Scope,
                ClientId = ClientId,
                UserId = token.UserUUID ?? token.UserName
            };
        }
    }
}
