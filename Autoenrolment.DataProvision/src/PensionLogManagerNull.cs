using Autoenrolment.DataProvision.Interfaces;

namespace Autoenrolment.DataProvision
{
    public class PensionLogManagerNull : IPensionLogManager
    {
        /// <summary>
        /// Stored but not read by any member of this class.
        /// </summary>
        public string FolderPath { get; set; }

        public PensionLog ReadProcessedLog(string providerName)
        {
            // Returns a new empty log rather than null, so callers can use it without a null
            // check.
            return new PensionLog();
        }

        public System.Collections.Generic.List<ProviderLogData> ReadProviderData(string providerName)
        {
            return new System.Collections.Generic.List<ProviderLogData>();
        }

        public System.Collections.Generic.List<ExportLogData> ReadPendingExportSummaries(string providerName)
        {
            return new System.Collections.Generic.List<ExportLogData>();
        }

        public System.Collections.Generic.List<ExportLogData> ReadProcessedExportSummaries(string providerName)
        {
            return new System.Collections.Generic.List<ExportLogData>();
        }

        /// <summary>
        /// exportID is ignored, and every ID gives the same empty list.
        /// </summary>
        public System.Collections.Generic.List<EmployeeLogData> ReadPendingExportRecords(int exportID, string providerName)
        {
            return new System.Collections.Generic.List<EmployeeLogData>();
        }

        public System.Collections.Generic.List<EmployeeLogData> ReadProcessedExportRecords(string providerName)
        {
            return new System.Collections.Generic.List<EmployeeLogData>();
        }

        public bool WriteProviderData(System.Collections.Generic.List<ProviderLogData> data, string providerName)
        {
            return true;
        }

        /// <summary>
        /// Returns true even though nothing is written, so callers will treat the export as saved.
        /// </summary>
        public bool WriteExport(PensionFileData data, int exportGroupId, string providerName, string exportFilename, string fileDescription, System.DateTime createDate)
        {
            return true;
        }

        public void UpdatePendingExports(System.Collections.Generic.List<int> exportIds, ExportStatus status, string providerName)
        {
        }

        /// <summary>
        /// Returns an empty list, so no IDs are reported as changed for any input.
        /// </summary>
        public System.Collections.Generic.List<int> ToggleProcessedExports(System.Collections.Generic.List<int> exportIds, string providerName)
        {
            return new System.Collections.Generic.List<int>();
        }

        public void ReplaceProcessedExportRecords(System.Collections.Generic.List<EmployeeLogData> updatedRecords, string providerName)
        {
        }

        public void UpdateLastKnownWorkerGroups(System.Collections.Generic.IEnumerable<WorkerGroup> lastKnwonWorkerGroups, string providerName)
        {
        }

        /// <summary>
        /// A new list is returned on each call, so changing the result has no effect on later
        /// reads.
        /// </summary>
        public System.Collections.Generic.IEnumerable<WorkerGroup> ReadLastKnownWorkerGroups(string providerName)
        {
            return new System.Collections.Generic.List<WorkerGroup>();
        }
    }

    internal class PensionLogFileHandlerNull : IPensionLogFileHandler
    {
        public bool ToFile(PensionLog log, LogFileType logType, string folderPath, string providerName)
        {
            // Reports success without creating a file, whatever folderPath is.
            return true;
        }

        public PensionLog FromFile(LogFileType logType, string folderPath, string providerName)
        {
            // Returns null, unlike PensionLogManagerNull.ReadProcessedLog, so callers of this
            // handler must check for null.
            return null;
        }
    }
}
