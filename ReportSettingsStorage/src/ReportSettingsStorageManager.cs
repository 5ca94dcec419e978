/*
 * Coordinates the whole feature: bulk capture of report settings into a catalog under the common
 * application data folder, bulk restore of those settings into every catalogued report file, and
 * loading or storing settings for a single report that is already open. The bulk operations run
 * their work on a BackgroundWorker while a modal progress form blocks the caller, and the worker's
 * completion handler closes that form. Extraction, reading, writing, folder walking and path
 * handling are delegated to injected collaborators, and the public constructor supplies the
 * default implementations.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;
using System.IO;
using Sage.Reporting.Engine.Integration;
using Sage.Reporting.Engine.Model;
using Sage.Reporting.Model;

namespace ReportSettingsStorage
{
    public interface IStorageManager
    {
        /// <summary>
        /// Extracts the settings of all reports located within the given report root folder
        /// and stores them in the central report settings catalog.
        /// </summary>
        /// <param name="rootReportsPath">The root folder where the Reports are located.</param>
        void ExtractAndStoreSettings(string rootReportsPath);

        /// <summary>
        /// Updates all reports listed in the central report settings catalog with the settings stored there.
        /// </summary>
        void UpdateAllReportsWithStoredSettings();

        /// <summary>
        /// Loads any stored settings found in the report settings catalog into the given report.
        /// </summary>
        /// <param name="report">The report to retrieve settings for.</param>
        void LoadStoredSettings(IReport report);

        /// <summary>
        /// Extracts the printer and page settings from the given report and stores them in the central settings repository catalog.
        /// </summary>
        /// <param name="report">The report to extract the settings from.</param>
        void StoreReportSettings(IReport report);
    }

    public class ReportSettingsStorageManager : IStorageManager
    {
        // Used relative to the CommonApplicationData folder.
        private const string _settingsCatalogName = @"ExampleVendor\Payroll\ReportSettingsCatalog.xml";

        private ITreeIterator _treeIterator;
        private ISettingsExtractor _settingsExtractor;
        private ISettingsReader _settingsReader;
        private ISettingsWriter _settingsWriter;
        private IStorageUtilities _storageUtilities;
        /// <summary>
        /// Shared between each public bulk method and its completion handler. It is replaced by
        /// every bulk run and disposed once the dialog returns.
        /// </summary>
        private ProgressBarForm _progressBar;

        public ReportSettingsStorageManager()
            : this(new ReportTreeIterator(), new ReportDetailsExtractor(),
                   new ReportCatalogReader(), new ReportSettingsWriter(),
                   new ReportSettingsStorageUtilities())
        {
        }

        /// <summary>
        /// Assigns the process-wide Logger.LogWriter, so creating any manager redirects all logging
        /// to a log file in the catalog's folder.
        /// </summary>
        internal ReportSettingsStorageManager(ITreeIterator treeIterator, ISettingsExtractor extractor, 
                                              ISettingsReader reader, ISettingsWriter writer, IStorageUtilities utilities)
        {
            _treeIterator = treeIterator;
            _settingsExtractor = extractor;
            _settingsReader = reader;
            _settingsWriter = writer;
            _storageUtilities = utilities;
            Logger.LogWriter = new XmlLogWriter(Path.GetDirectoryName(PathToCatalog));
        }

        public string PathToCatalog
        {
            get
            {
                // Combines the machine-wide data folder with the relative catalog name. An empty
                // string comes back when that folder cannot be resolved.
                string applicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                if (!string.IsNullOrEmpty(applicationDataFolder))
                {
                    return Path.Combine(applicationDataFolder, _settingsCatalogName);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Does nothing for a null or empty root. Otherwise it blocks until the background
        /// extraction has finished and its completion handler has closed the progress dialog.
        /// </summary>
        public void ExtractAndStoreSettings(string rootReportsPath)
        {
            if (!string.IsNullOrEmpty(rootReportsPath))
            {
                using (BackgroundWorker worker = new BackgroundWorker())
                {
                    worker.WorkerSupportsCancellation = true;
                    worker.DoWork += StoreSettingsWorker_DoWork;
                    worker.RunWorkerCompleted += StoreSettingsWorker_RunWorkerCompleted;

                    _progressBar = new ProgressBarForm();
                    _progressBar.ProgressBarText = "Retaining your report settings...";
                    // The worker starts before ShowDialog because ShowDialog does not return until
                    // the form is closed. The root path travels as the worker argument.
                    worker.RunWorkerAsync(rootReportsPath);
                    // The dialog is owned by the process's main window, found through its handle.
                    _progressBar.ShowDialog(Control.FromHandle(Process.GetCurrentProcess().MainWindowHandle));

                    // Handlers are detached and the form disposed only after the dialog closes,
                    // that is, after RunWorkerCompleted has run.
                    worker.DoWork -= StoreSettingsWorker_DoWork;
                    worker.RunWorkerCompleted -= StoreSettingsWorker_RunWorkerCompleted;
                    _progressBar.Dispose();
                }
            }
        }

        /// <summary>
        /// Uses the same modal pattern as ExtractAndStoreSettings but passes no argument, because
        /// the worker reads the catalog location from PathToCatalog.
        /// </summary>
        public void UpdateAllReportsWithStoredSettings()
        {
            using (BackgroundWorker worker = new BackgroundWorker())
            {
                worker.WorkerSupportsCancellation = true;
                worker.DoWork += RestoreSettingsWorker_DoWork;
                worker.RunWorkerCompleted += RestoreSettingsWorker_RunWorkerCompleted;

                _progressBar = new ProgressBarForm();
                _progressBar.ProgressBarText = "Restoring your report settings...";
                worker.RunWorkerAsync();
                _progressBar.ShowDialog(Control.FromHandle(Process.GetCurrentProcess().MainWindowHandle));

                worker.DoWork -= RestoreSettingsWorker_DoWork;
                worker.RunWorkerCompleted -= RestoreSettingsWorker_RunWorkerCompleted;
                _progressBar.Dispose();
            }
        }

        public void LoadStoredSettings(IReport report)
        {
            if (report != null)
            {
                // A report without a Filename query attribute gives an empty path and is left
                // untouched.
                string pathToReport = _storageUtilities.GetPathToReport(report.QueryAttributes);
                if (!string.IsNullOrEmpty(pathToReport))
                {
                    // When the catalog has no entry for this path, the reader returns null and
                    // LoadSettingsIntoReport makes no change.
                    LoadSettingsIntoReport(_settingsReader.GetReportSettings(pathToReport, PathToCatalog), report);
                }
            }
        }

        public void StoreReportSettings(IReport report)
        {
            if (report != null)
            {
                string pathToReport = _storageUtilities.GetPathToReport(report.QueryAttributes);
                if (!string.IsNullOrEmpty(pathToReport))
                {
                    // Extraction reads from the in-memory report rather than the file, so unsaved
                    // page and printer changes are captured. The writer then merges the result
                    // into the existing catalog by path.
                    Report reportSettings = _settingsExtractor.GetSettings(report, pathToReport);
                    if (reportSettings != null)
                    {
                        _settingsWriter.StoreReportSettings(PathToCatalog, reportSettings);
                    }
                }
            }
        }

        /// <summary>
        /// Copies margins and printer offsets onto the first page only, and printer name and paper
        /// size onto the paper layout. The stored doubles are narrowed to float for the page
        /// properties. If either argument is null, nothing happens.
        /// </summary>
        internal void LoadSettingsIntoReport(Report reportSettings, IReport report)
        {
            if (report != null && reportSettings != null)
            {
                // Load the stored settings back into the report
                report.Pages[0].BottomMargin = (float) reportSettings.Margins.Bottom;
                report.Pages[0].LeftMargin = (float) reportSettings.Margins.Left;
                report.Pages[0].TopMargin = (float) reportSettings.Margins.Top;
                report.Pages[0].RightMargin = (float) reportSettings.Margins.Right;

                ((IPrinterOffsetPage) report.Pages[0]).PrinterOffsetX = (float) reportSettings.Offsets.Horizontal;
                ((IPrinterOffsetPage) report.Pages[0]).PrinterOffsetY = (float) reportSettings.Offsets.Vertical;

                report.PaperLayout.PrinterSettings.PrinterName = reportSettings.Printer.Name;
                report.PaperLayout.PaperSize.PaperName = reportSettings.Printer.PaperSize.PaperName;
                report.PaperLayout.PaperSize.RawKind = reportSettings.Printer.PaperSize.RawKind;
                report.PaperLayout.PaperSize.Height = reportSettings.Printer.PaperSize.Height;
                report.PaperLayout.PaperSize.Width = reportSettings.Printer.PaperSize.Width;
            }
        }

        private void StoreSettingsWorker_DoWork(object sender, DoWorkEventArgs args)
        {
            List<string> filesToExtract = new List<string>();

            try
            {
                // Fills the iterator's FileList with the long-path names of reports that qualify
                // for capture.
                _treeIterator.IterateTree((string) args.Argument);
                filesToExtract = _treeIterator.FileList;
                if (filesToExtract.Count > 0)
                {
                    // Keys are the file paths, but only the values reach the catalog, and
                    // StoreAllSettings replaces the whole catalog with them.
                    Dictionary<string, Report> reportCatalog = new Dictionary<string, Report>();
                    Report reportSettings = null;
                    foreach (string file in filesToExtract)
                    {
                        // A report that fails to load returns null and is skipped, so one bad file
                        // does not stop the others.
                        reportSettings = _settingsExtractor.GetSettings(file);
                        if (reportSettings != null)
                        {
                            reportCatalog.Add(file, reportSettings);
                        }
                    }

                    // An empty result leaves any existing catalog untouched.
                    if (reportCatalog.Count > 0)
                    {
                        _settingsWriter.StoreAllSettings(PathToCatalog, reportCatalog);
                    }
                }
            }
            catch (Exception workerEx)
            {
                ((BackgroundWorker)sender).CancelAsync();
                // Any exception, including one from the tree walk, ends the run. The worker is
                // flagged for cancellation, the error is logged and RunWorkerCompleted still
                // closes the dialog.
                Logger.Log(workerEx, workerEx.Message);
            }
        }

        private void StoreSettingsWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs args)
        {
            // Raised after DoWork returns, whether it succeeded or caught an error. Closing the
            // form lets ShowDialog return in the calling method.
            if (_progressBar != null)
            {
                _progressBar.Close();
            }
        }

        private void RestoreSettingsWorker_DoWork(object sender, DoWorkEventArgs args)
        {
            try
            {
                ReportCatalogReader reader = new ReportCatalogReader();
                // Keys are the stored Path values, which are uppercased long paths, so each key is
                // a file path that can be reopened.
                Dictionary<string, Report> storedSettings = reader.GetAllReportSettings(PathToCatalog);
                foreach (KeyValuePair<string, Report> entry in storedSettings)
                {
                    // Each report is loaded, patched and saved back over the same file. An
                    // exception on any one report stops the loop and leaves the later reports
                    // unchanged.
                    IReport report = ReportFile.LoadFile(entry.Key);
                
                    LoadSettingsIntoReport(entry.Value, report);
                    
                    ReportFile.SaveToFile(report, entry.Key);
                }
            }
            catch (Exception workerEx)
            {
                ((BackgroundWorker)sender).CancelAsync();
                Logger.Log(workerEx, workerEx.Message);
            }
        }

        /// <summary>
        /// Does the same as the store completion handler: it closes the progress form so the
        /// restore method's ShowDialog returns.
        /// </summary>
        private void RestoreSettingsWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs args)
        {
            if (_progressBar != null)
            {
                _progressBar.Close();
            }
        }
    }
}
