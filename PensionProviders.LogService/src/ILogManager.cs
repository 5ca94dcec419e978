namespace PensionProviders.LogService
{
    using System.Collections.Generic;
    using Autoenrolment.DataProvision;
    using Autoenrolment.DataProvision.Interfaces;

    public interface ILogManager
    {
        IEnumerable<ExportLogData> GetPendingExports();
        IEnumerable<ExportLogData> GetProcessedExports();
        IEnumerable<EmployeeLogData> GetProcessedExportRecords();

        /// <summary>
        /// The id of the current export (and so not yet commited to the log files).
        /// </summary>
        int CreateExportId();
        /// <summary>
        /// The id of the current export group (and so not yet commited to the log files).
        /// </summary>
        int CreateExportGroupId();

        List<InMemoryFile> GetLogs(FileType fileType = FileType.Json);

        void AcceptPendingExports(IEnumerable<int> exportIds);
        void AcceptConfirmedExports(IEnumerable<int> exportIds);
        void RejectPendingExports(IEnumerable<int> exportIds);

        IEnumerable<KeyValuePair<string, string>> GetAdditionalDataItems();
        IEnumerable<string> GetAdditionalDataItems(string key);
        bool UpdateAdditionalDataItems(IEnumerable<KeyValuePair<string,string>> additionalData);

        string GetLogFilename(LogFileType logType);
    }
}
