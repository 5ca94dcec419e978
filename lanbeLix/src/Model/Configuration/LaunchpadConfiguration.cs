/*
 * Holds the launchpad's base help URI. It starts from a built-in default and is replaced by a
 * non-blank BaseUri value from the config file next to the running assembly. The file is read
 * once, in the constructor. The BaseUri setter changes only this instance's value.
 */
using System.Collections.Specialized;
using System.IO;
using System.Reflection;

namespace lanbeLix.Model.Configuration
{
    public class LaunchpadConfiguration 
    {
        public const string BaseUriKey = "BaseUri";

        NameValueCollection settings;

        public LaunchpadConfiguration()
        {
            settings = new NameValueCollection();
            // The default is set before the file is read, so it survives when the file or key is
            // missing.
            settings.Set(BaseUriKey, "http://help.example/50payroll/v19/UpandRunning/");

            ConfigSettingsReader configReader = new ConfigSettingsReader(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            GetConfigSetting(configReader, BaseUriKey);
        }

        public string BaseUri
        {
            get { return settings.Get(BaseUriKey); }
            set { settings.Set(BaseUriKey, value); }
        }

        /// <summary>
        /// Overwrites the stored BaseUri only when the reader returns a non-blank value for the
        /// key. Otherwise the earlier default remains.
        /// </summary>
        void GetConfigSetting(ConfigSettingsReader settingsReader, string configKey)
        {
            if (!string.IsNullOrWhiteSpace(settingsReader.GetSetting(configKey)))
            {
                settings.Set(BaseUriKey, settingsReader.GetSetting(configKey));
            }
        }
    }
}
