/*
 * Remembers, for each pension provider, the last folder a file was imported from. It is a single
 * process-wide instance backed by one application setting string. Load reloads the settings and
 * parses the string into a dictionary. The indexer reads and writes that dictionary in memory
 * only. Save serialises the dictionary back and persists it, so indexer changes are stored only
 * when Save is called.
 */
using AE.UI.Properties;
using System.Collections.Generic;
using System.Text;

namespace AE.UI.Helpers
{
    public class LastImportFromPathSettings
    {
        private const string LAST_PATH_SETTING_NAME = "LastImportFromPath";
        private const char PROVIDER_SEPERATOR = ';';
        private const char VALUE_SEPERATOR = '>';

        private Dictionary<string, string> _providerLastPath = new Dictionary<string, string>();

        public static readonly LastImportFromPathSettings Instance;

        private LastImportFromPathSettings()
        {
        }

        static LastImportFromPathSettings()
        {
            Instance = new LastImportFromPathSettings();
        }

        public void Load()
        {
            _providerLastPath.Clear();

            try
            {
                Settings.Default.Reload();

                // The setting stores entries as provider>path joined by ';'. Empty segments and
                // entries without exactly one '>' are skipped. Any exception, such as a duplicate
                // provider name on Add, is swallowed and keeps whatever was parsed before it.
                foreach (string provider in ((string)Settings.Default[LAST_PATH_SETTING_NAME]).Split(PROVIDER_SEPERATOR))
                {
                    if (provider.Length > 0)
                    {
                        string[] providerLastPath = provider.Split(VALUE_SEPERATOR);

                        if (providerLastPath.Length == 2)
                        {
                            _providerLastPath.Add(providerLastPath[0], providerLastPath[1]);
                        }
                    }
                }
            }
            catch
            {
                //Just catch errors
            }
        }

        public void Save()
        {
            StringBuilder lastPathSettingValue = new StringBuilder();

            foreach (string key in _providerLastPath.Keys)
            {
                // Every entry is written with a leading ';', and the first one is stripped below.
                // {A: x, B: y} becomes 'A>x;B>y', and an empty dictionary saves an empty string.
                lastPathSettingValue.Append($"{PROVIDER_SEPERATOR}{key}{VALUE_SEPERATOR}{_providerLastPath[key]}");
            }

            if (lastPathSettingValue.Length > 0)
            {
                lastPathSettingValue.Remove(0, 1);
            }

            Settings.Default[LAST_PATH_SETTING_NAME] = lastPathSettingValue.ToString();
            Settings.Default.Save();
        }

        public string this[string providerName]
        {
            get
            {
                // An unknown provider reads as an empty string, not null.
                string lastPath = string.Empty;

                if (_providerLastPath.ContainsKey(providerName))
                {
                    lastPath = _providerLastPath[providerName];
                }

                return lastPath;
            }
            set
            {
                _providerLastPath[providerName] = value;
            }
        }
    }
}
