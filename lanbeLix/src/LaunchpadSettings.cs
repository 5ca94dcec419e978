/*
 * Keeps per-page settings, names and versions in an in-memory XmlLaunchpadSettings tree that
 * subclasses persist through Save and Load. Lookups search pages by Id and then settings by Name.
 * Writers create any missing page or setting on demand, so callers never add pages first. Missing
 * values read back as an empty string or zero rather than null.
 */
using System.Linq;
using lanbeLix.Interfaces;

namespace lanbeLix
{
    public abstract class LaunchpadSettings : ILaunchpadSettings
    {
        protected string _filename;
        protected XmlLaunchpadSettings _settings;

        public abstract bool Save();
        public abstract void Load();

        /// <summary>
        /// Launchpad Settings stored in XML format
        /// </summary>
        /// <param name="filename">Parent directory of settings</param>
        public LaunchpadSettings(string filename)
        {
            _filename = filename;
            // Starts with an empty page list, so reads made before Load return defaults instead of
            // failing.
            _settings = new XmlLaunchpadSettings();
        }

        public string GetSetting(int pageID, string name)
        {
            var value = string.Empty;

            if (_settings != null)
            {
                // If several pages share an Id, the first one found is used here.
                var page = _settings.Items.FirstOrDefault(item => item.Id == pageID);
                if (page != null)
                {
                    var setting = page.Setting.FirstOrDefault(item => item.Name == name);
                    if (setting != null)
                    {
                        value = setting.Value;
                    }
                }
            }

            return value;
        }

        public void SetSetting(int pageID, string name, string value)
        {
            // Skips the write when the value already matches. Because a missing setting reads as
            // an empty string, setting an empty value for a missing name adds nothing.
            if (_settings != null && GetSetting(pageID, name) != value)
            {
                var page = _settings.Items.FirstOrDefault(item => item.Id == pageID);
                if (page == null)
                {
                    page = new XmlLaunchpadSettingsPage {Id = pageID};
                    _settings.Items.Add(page);
                }

                var setting = page.Setting.FirstOrDefault(item => item.Name == name);
                if (setting == null)
                {
                    setting = new XmlLaunchpadSettingsPageSetting {Name = name};
                    page.Setting.Add(setting);
                }

                setting.Value = value;
            }
        }

        public bool TryGetPageName(int id, out string page)
        {
            page = string.Empty;
            if (_settings != null)
            {
                // GetSettingsForPage uses SingleOrDefault, so a duplicated page Id throws
                // InvalidOperationException here instead of picking one page.
                var item = GetSettingsForPage(id);
                if (item != null)
                {
                    page = item.Name;
                    return true;
                }
            }

            return false;
        }

        public bool TryGetPageVersion(int id, out int version)
        {
            // A false result leaves version at 0, the same value as
            // XmlLaunchpadSettingsPage.UnknownVersion.
            version = 0;
            if (_settings != null)
            {
                var item = GetSettingsForPage(id);
                if (item != null)
                {
                    version = item.Version;
                    return true;
                }
            }

            return false;
        }

        public void SetPageVersion(int id, int version)
        {
            if (_settings != null)
            {
                var item = GetSettingsForPage(id);
                if (item == null)
                {
                    // A new page gets its version directly but no Name, so TryGetPageName will
                    // then return true with a null name.
                    item = new XmlLaunchpadSettingsPage { Id = id, Version = version };
                    _settings.Items.Add(item);
                    return;
                }
                _settings.Items.FirstOrDefault(i => i.Id == id).Version = version;
            }
        }

        private XmlLaunchpadSettingsPage GetSettingsForPage(int id)
        {
            return _settings.Items.Where(i => i.Id == id).SingleOrDefault();
        }
    }
}
