/*
 * Reads the catalog XML file back into Report objects, either all at once keyed by path or as a
 * single lookup by report path. Each call re-reads the file and replaces the cached catalog that
 * ValidCatalog inspects.
 */
using System.Collections.Generic;
using System.IO;

namespace ReportSettingsStorage
{
    public interface ISettingsReader
    {
        Dictionary<string, Report> GetAllReportSettings(string pathToCatalog);
        Report GetReportSettings(string pathToReport, string pathToCatalog);
    }

    // Reads the cataloged report settings
    public class ReportCatalogReader : ISettingsReader
    {
        private ReportSettingsCatalog _catalog;

        public bool ValidCatalog
        {
            get
            {
                return ((_catalog != null)
                        && (_catalog.Settings != null)
                        && (_catalog.Settings.Length > 0));
            }
        }

        /// <summary>
        /// Returns an empty dictionary when the path is empty, the file is missing or it cannot be
        /// deserialized. Keys use the default case-sensitive comparer, and Add throws if two
        /// entries share a Path.
        /// </summary>
        public Dictionary<string, Report> GetAllReportSettings(string pathToCatalog)
        {
            Dictionary<string, Report> settingsBody = new Dictionary<string, Report>();

            if (!string.IsNullOrEmpty(pathToCatalog) && File.Exists(pathToCatalog))
            {
                _catalog = XmlUtilities.FromFile<ReportSettingsCatalog>(pathToCatalog);

                if (ValidCatalog)
                {
                    foreach (Report settings in _catalog.Settings)
                    {
                        settingsBody.Add(settings.Path, settings);
                    }
                }
            }

            return settingsBody;
        }

        public Report GetReportSettings(string pathToReport, string pathToCatalog)
        {
            // There is no existence check here. A missing or unreadable file yields a null
            // catalog, so the method returns null.
            _catalog = XmlUtilities.FromFile<ReportSettingsCatalog>(pathToCatalog);

            if (ValidCatalog)
            {
                foreach (Report settings in _catalog.Settings)
                {
                    // Matching ignores case, so C:\REPORTS\A.REPORT matches c:\Reports\a.report.
                    if (string.Compare(settings.Path, pathToReport, true) == 0)
                    {
                        return settings;
                    }
                }
            }

            return null;
        }
    }
}
