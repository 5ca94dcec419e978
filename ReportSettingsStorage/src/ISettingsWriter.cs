/*
 * Declares how report settings are persisted under a catalog path, either as a keyed batch or for
 * a single report.
 */
using Sage.Reporting.Model;
using System.Collections.Generic;

namespace ReportSettingsStorage
{
    public interface ISettingsWriter
    {
        void StoreAllSettings(string pathToCatalog, Dictionary<string, Report> reportSettingsBody);
        void StoreReportSettings(string pathToCatalog, Report reportSettings);
    }
}
