/*
 * Contract for per-provider pension log storage under FolderPath. Members read processed and
 * pending export summaries and employee records, write provider data and change export states, and
 * most take a provider name that selects whose logs are touched. CreateExportId takes the export
 * data the new id covers, and ToggleProcessedExports returns a list of ids.
 */
using Autoenrolment.DataProvision.Interfaces;
using System.Collections.Generic;

namespace PensionProviders.LogService
{
    public interface IPensionLogManager
    {
        string FolderPath { get; set; }
        int CreateExportId(List<ExportLogData> exportData);

        PensionLog ReadProcessedLog(string providerName);
        List<ProviderLogData> ReadProviderData(string providerName);
        List<ExportLogData> ReadPendingExportSummaries(string providerName);
        List<ExportLogData> ReadProcessedExportSummaries(string providerName);
        List<EmployeeLogData> ReadProcessedExportRecords(string providerName);
        List<EmployeeLogData> ReadPendingExportRecords(int exportID, string providerName);

        bool WriteProviderData(List<ProviderLogData> data, string providerName);

        void UpdatePendingExports(List<int> exportIds, ExportStatus status, string providerName);
        List<int> ToggleProcessedExports(List<int> exportIds, string providerName);
        void ReplaceProcessedExportRecords(List<EmployeeLogData> updatedRecords, string providerName);
    }
}
