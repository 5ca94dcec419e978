/*
 * Turns a report's first page and paper layout into a Report settings object for the catalog. The
 * path overload loads the file itself, logs any failure and returns null, and otherwise hands off
 * to the second overload, which reads from a report that is already loaded.
 */
using Sage.Reporting.Engine.Model;
using Sage.Reporting.Model;

namespace ReportSettingsStorage
{
    public interface ISettingsExtractor
    {
        Report GetSettings(string pathToReportFile);
        Report GetSettings(IReport report, string pathToReportFile);
    }

    internal class ReportDetailsExtractor : ISettingsExtractor
    {
        public Report GetSettings(string pathToReportFile)
        {
            Report settings = null;
            try
            {
                IReport report = ReportFile.LoadFile(pathToReportFile);
                settings = GetSettings(report, pathToReportFile);
            }
            catch (System.Exception exc)
            {
                Logger.Log(exc, "Error retrieving settings from report.");
            }

            return settings;
        }

        /// <summary>
        /// Returns null when the report or its first page is null. Otherwise every catalogued field
        /// is copied, with Path uppercased and expanded to its long form so that it matches the
        /// keys produced by ReportSettingsStorageUtilities.GetPathToReport.
        /// </summary>
        public Report GetSettings(IReport report, string pathToReportFile)
        {
            Report settings = null;
            IStorageUtilities utilities = new ReportSettingsStorageUtilities();
            if (report != null)
            {
                IPage page = report.Pages[0];
                if (page != null)
                {
                    settings = new Report();
                    // ToUpper runs before the long-path conversion, which uppercases again.
                    // Catalog lookups and merges depend on this single spelling of the path.
                    settings.Path = utilities.ConvertToLongPathName(pathToReportFile.ToUpper());
                    settings.Margins.Bottom = page.BottomMargin;
                    settings.Margins.Left = page.LeftMargin;
                    settings.Margins.Right = page.RightMargin;
                    settings.Margins.Top = page.TopMargin;
                    // Printer offsets are only reachable through IPrinterOffsetPage, so the page
                    // must implement it or the cast throws.
                    settings.Offsets.Horizontal = ((IPrinterOffsetPage) page).PrinterOffsetX;
                    settings.Offsets.Vertical = ((IPrinterOffsetPage) page).PrinterOffsetY;
                    settings.Printer.Name = report.PaperLayout.PrinterSettings.PrinterName;
                    settings.Printer.PaperSource.Source = report.PaperLayout.PaperSource.SourceName;
                    settings.Printer.PaperSource.RawKind = report.PaperLayout.PaperSource.RawKind;
                    settings.Printer.PaperSize.PaperName = report.PaperLayout.PaperSize.PaperName;
                    settings.Printer.PaperSize.Width = report.PaperLayout.PaperSize.Width;
                    settings.Printer.PaperSize.Height = report.PaperLayout.PaperSize.Height;
                    settings.Printer.PaperSize.RawKind = report.PaperLayout.PaperSize.RawKind;
                }
            }

            return settings;
        }
    }
}
