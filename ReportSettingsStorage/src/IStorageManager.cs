/*
 * Declares operations that extract and store settings from a reports root, then apply stored
 * settings to reports or store them per report.
 */
using Sage.Reporting.Model;

namespace ReportSettingsStorage
{
    public interface IStorageManager
    {
        void ExtractAndStoreSettings(string rootReportsPath);
        void UpdateAllReportsWithStoredSettings();
        void LoadStoredSettings(IReport report);
        void StoreReportSettings(IReport report);
    }
}
