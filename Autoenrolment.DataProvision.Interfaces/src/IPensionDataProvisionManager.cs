/*
 * Declares the pension provider operations on top of the shared import/export and provider
 * contracts: listing exports that still await a decision and those already decided, accepting,
 * rejecting or toggling exports by ID, running an export to an output folder, and saving and
 * reading back the last known worker groups. Every member is keyed by provider name.
 */
using System.Collections.Generic;
using SDK.DataProvision.Interfaces;

namespace Autoenrolment.DataProvision.Interfaces
{
    public interface IPensionDataProvisionManager : IImportExportManager, IProviderManager
    {
        IEnumerable<ExportLogData> GetPendingExports(string providerName);
        IEnumerable<ExportLogData> GetProcessedExports(string providerName);
        /// <summary>
        /// The records tracked as per last processed export file.
        /// </summary>
        IEnumerable<EmployeeLogData> GetProcessedExportRecords(string providerName);
        void AcceptPendingExports(string providerName, IEnumerable<int> exportIds);
        void RejectPendingExports(string providerName, IEnumerable<int> exportIds);
        void ToggleProcessedExports(string providerName, IEnumerable<int> exportIds);
        IBatchExportResult Export(ExportOperation operation, FileType fileType, string providerName,
            string outputFolderPath, string logFolderPath = null);

        void UpdateLastKnownWorkerGroups(string providerName, IEnumerable<WorkerGroup> lastKnownSettings);
        IEnumerable<WorkerGroup> ReadLastKnownWorkerGroups(string providerName);
    }
}
