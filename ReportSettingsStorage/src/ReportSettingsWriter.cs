/*
 * Persists Report settings into the catalog file, either by replacing it with a whole set or by
 * merging one report into what is already stored. ReportSettingsWriter decides what goes in, and
 * CatalogFileOperations does the file work: it creates the folder, serializes to a temporary file,
 * deletes the old catalog and moves the new one into place. Failures are logged and not rethrown.
 */
using System.Collections.Generic;
using System.IO;

namespace ReportSettingsStorage
{
    public interface ISettingsWriter
    {
        void StoreAllSettings(string pathToCatalog, Dictionary<string, Report> reportSettingsBody);
        void StoreReportSettings(string pathToCatalog, Report reportSettings);
    }

    internal interface ICatalogFileOperations
    {
        void WriteSettingsToCatalog(string pathToCatalog, Dictionary<string, Report> settingsBody);
        bool DeleteCatalogFile(string pathToCatalog);
    }

    // Writes the extracted settings
    public class ReportSettingsWriter : ISettingsWriter
    {
        private ISettingsReader _reader;
        private IStorageUtilities _utilities;
        private ICatalogFileOperations _fileOperations;

        public ReportSettingsWriter() : this( new ReportCatalogReader(), new ReportSettingsStorageUtilities(), new CatalogFileOperations())
        {
        }

        internal ReportSettingsWriter(ISettingsReader reader, IStorageUtilities utilities, ICatalogFileOperations fileOperations)
        {
            _reader = reader;
            _utilities = utilities;
            _fileOperations = fileOperations;
        }

        // Store the body of report settings
        public void StoreAllSettings(string pathToCatalog, Dictionary<string, Report> reportSettingsBody)
        {
            _fileOperations.WriteSettingsToCatalog(pathToCatalog, reportSettingsBody);
        }

        /// <summary>
        /// Reads the current catalog through the reader, which gives an empty dictionary when there
        /// is none, so the first stored report creates the catalog. The dictionary key is the
        /// report's Path, and because extracted paths are uppercased, a report already present is
        /// replaced rather than duplicated.
        /// </summary>
        public void StoreReportSettings(string pathToCatalog, Report reportSettings)
        {
            Dictionary<string, Report> settingsBody = _reader.GetAllReportSettings(pathToCatalog);
            // add the report, replacing any existing match
            settingsBody[reportSettings.Path] = reportSettings;
            _fileOperations.WriteSettingsToCatalog(pathToCatalog, settingsBody);
        }
    }

    internal class CatalogFileOperations : ICatalogFileOperations
    {
        /// <summary>
        /// Nothing is written unless the folder exists or can be created, and any existing catalog
        /// is deleted only after the new one was written. The whole catalog is replaced, not
        /// merged, and entries are written in dictionary enumeration order.
        /// </summary>
        public void WriteSettingsToCatalog(string pathToCatalog, Dictionary<string, Report> settingsBody)
        {
            if (BuildFolderStructure(pathToCatalog))
            {
                if (!string.IsNullOrEmpty(pathToCatalog) && settingsBody != null)
                {
                    ReportSettingsCatalog catalog = new ReportSettingsCatalog();
                    // An empty dictionary produces an empty array, which ReportCatalogReader later
                    // treats as no catalog.
                    catalog.Settings = new Report[settingsBody.Count];
                    int idx = 0;
                    foreach (KeyValuePair<string, Report> entry in settingsBody)
                    {
                        catalog.Settings[idx] = entry.Value;
                        idx++;
                    }

                    // For C:\Data\ReportSettingsCatalog.xml the new content is first written to
                    // C:\Data\ReportSettingsCatalog.xml.tmp, overwriting any leftover temporary
                    // file.
                    string tempPath = pathToCatalog + ".tmp";
                    try
                    {
                        // The old catalog is deleted only if serialization succeeded, and the move
                        // happens only if the delete did. If the delete fails, the old catalog
                        // stays and the temporary file remains beside it.
                        if (XmlUtilities.ToFile(catalog, tempPath, true) && DeleteCatalogFile(pathToCatalog))
                        {
                            File.Move(tempPath, pathToCatalog);
                        }
                    }
                    catch (System.Exception exc)
                    {
                        Logger.Log(exc, "Failed to write report settings to catalog at " + pathToCatalog);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the file is gone afterwards, including when it never existed. Returns
        /// false only when the delete threw.
        /// </summary>
        public bool DeleteCatalogFile(string pathToCatalog)
        {
            try
            {
                if (File.Exists(pathToCatalog))
                {
                    File.Delete(pathToCatalog);
                }
                return true;
            }
            catch (System.Exception exc)
            {
                Logger.Log(exc, "Could not delete catalog file at " + pathToCatalog);
            }
            return false;
        }

        /// <summary>
        /// CreateDirectory builds every missing level of the folder path. The method logs and
        /// returns false when the folder cannot be checked or created.
        /// </summary>
        private bool BuildFolderStructure(string pathToCatalog)
        {
            string folder = Path.GetDirectoryName(pathToCatalog);
            try
            {
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                return true;
            }
            catch (System.Exception exc)
            {
                Logger.Log(exc, "Could not create folder structure for " + pathToCatalog);
            }
            return false;
        }
    }
}
