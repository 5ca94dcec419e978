/*
 * Declares the two kinds of log file and the per-provider log contract. The contract covers
 * name/value provider data, pending and processed export summaries and records, status and toggle
 * updates on exports, and the last known worker groups, all stored under FolderPath.
 */
using System;
using System.Collections.Generic;
using Autoenrolment.DataProvision.Interfaces;

namespace Autoenrolment.DataProvision
{
    public enum LogFileType
    {
        Processed,
        Pending
    }

    public interface IPensionLogManager
    {
        /// <summary>
        /// Must be set before any read or write; PensionDataProvisionManager assigns it in its
        /// constructor.
        /// </summary>
        string FolderPath { get; set; }

        PensionLog ReadProcessedLog(string providerName);
        List<ProviderLogData> ReadProviderData(string providerName);

        List<ExportLogData> ReadPendingExportSummaries(string providerName);
        List<ExportLogData> ReadProcessedExportSummaries(string providerName);
        List<EmployeeLogData> ReadProcessedExportRecords(string providerName);
        List<EmployeeLogData> ReadPendingExportRecords(int exportID, string providerName);
        
        bool WriteProviderData(List<ProviderLogData> data, string providerName);
        bool WriteExport(PensionFileData data, int exportGroupId, string providerName, string exportFilename, string fileDescription, DateTime createDate);

        void UpdatePendingExports(List<int> exportIds, ExportStatus status, string providerName);
        List<int> ToggleProcessedExports(List<int> exportIds, string providerName);
        void ReplaceProcessedExportRecords(List<EmployeeLogData> updatedRecords, string providerName);

        void UpdateLastKnownWorkerGroups(IEnumerable<WorkerGroup> lastKnwonWorkerGroups, string providerName);
        IEnumerable<WorkerGroup> ReadLastKnownWorkerGroups(string providerName);
    }
}
