/*
 * Keeps two log files per provider: a pending log holding exported employee records that await a
 * decision, and a processed log holding the export summaries, the live employee records and a list
 * of temporary (undo) records. Every read goes through ReadLog, which also marks the exports of
 * the newest processed group as editable. Accepting an export moves its records into the live list
 * and keeps the replaced versions for undo. Rejecting one moves its records straight to the undo
 * list. ToggleProcessedExports later swaps live and undo versions for editable exports. FolderPath
 * must be set before any read or write, since every file call uses it.
 */
namespace PensionProviders.LogService
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Autoenrolment.DataProvision;
    using Autoenrolment.DataProvision.Interfaces;

    public class PensionLogManager : IPensionLogManager
    {
        /// <summary>
        /// Chosen once per instance; every read and write of this manager goes through the same
        /// handler.
        /// </summary>
        private readonly IPensionLogFileHandler _fileHandler;

        public PensionLogManager()
        {
            // The configuration decides between a plain text handler and a scrambled one, so
            // existing logs must be read with the handler matching how they were written.
            if (Configuration.Load().PlainTextDataLog)
                _fileHandler = new PensionLogFileHandlerPlainText();
            else
                _fileHandler = new PensionLogFileHandlerScrambled();
        }

        /// <summary>
        /// Used by unit testing only
        /// </summary>
        /// <param name="fileHandler"></param>
        internal PensionLogManager(IPensionLogFileHandler fileHandler)
        {
            _fileHandler = fileHandler;
        }

        public string FolderPath { get; set; }

        public PensionLog ReadProcessedLog(string providerName)
        {
            return ReadLog(LogFileType.Processed, FolderPath, providerName);
        }

        public List<ProviderLogData> ReadProviderData(string providerName)
        {
            var log = ReadProcessedLog(providerName);
            return log.Provider;
        }

        /// <summary>
        /// Export summaries, pending ones included, live in the processed log; the pending log only
        /// holds the employee records.
        /// </summary>
        public List<ExportLogData> ReadPendingExportSummaries(string providerName)
        {
            var log = ReadProcessedLog(providerName);
            return log.Exports.FindAll(e => e.ExportStatus == ExportStatus.Pending);
        }

        public List<ExportLogData> ReadProcessedExportSummaries(string providerName)
        {
            var log = ReadProcessedLog(providerName);
            return log.Exports.FindAll(e => (e.ExportStatus == ExportStatus.Accepted) || (e.ExportStatus == ExportStatus.Rejected));
        }

        /// <summary>
        /// Records come from the pending log, filtered to one export; an unknown id gives an empty
        /// list.
        /// </summary>
        public List<EmployeeLogData> ReadPendingExportRecords(int exportID, string providerName)
        {
            var log = ReadPendingLog(providerName);
            return log.Records.FindAll(e => e.ExportID == exportID);
        }

        public List<EmployeeLogData> ReadProcessedExportRecords(string providerName)
        {
            var log = ReadProcessedLog(providerName);
            return log.Records;
        }

        /// <summary>
        /// Reads the whole processed log and replaces only the provider section, so exports and
        /// records already in the file are written back unchanged.
        /// </summary>
        public bool WriteProviderData(List<ProviderLogData> data, string providerName)
        {
            var log = ReadLog(LogFileType.Processed, FolderPath, providerName); 
            log.Provider = data;
            return WriteLog(log, LogFileType.Processed, providerName);
        }

        public void UpdatePendingExports(List<int> exportIds, ExportStatus status, string providerName)
        {
            var pendingLog = ReadPendingLog(providerName); 
            var processedLog = ReadProcessedLog(providerName);

            // With an empty id list neither log is pruned or written.
            if (exportIds.Count > 0)
            {
                // Pruning runs before any records move, so undo records created by this call
                // survive until the next call. It takes the Max of the group ids of the given
                // exports, so at least one id must match an export in the processed log, or Max
                // throws on an empty list.
                RemoveOldTemporaryExportRecords(exportIds, processedLog);

                foreach (var exportId in exportIds)
                {
                    UpdatePendingExport(exportId, status, pendingLog, processedLog);
                }

                // The pending log is written first, then the processed log; the results of the two
                // writes are not checked here.
                WriteLog(pendingLog, LogFileType.Pending, providerName);
                WriteLog(processedLog, LogFileType.Processed, providerName);
            }
        }

        public List<int> ToggleProcessedExports(List<int> exportIds, string providerName)
        {
            var affectedapprovedExportIds = new List<int>();

            if (exportIds.Count > 0)
            {
                var processedLog = ReadProcessedLog(providerName);
                // Only exports flagged by UpdateCanUndoExportStatusFlag during the read can be
                // toggled, which means those of the most recent processed group.
                var toBeToggeledExportIds = processedLog.Exports.FindAll(e => e.CanEditExportStatus);

                foreach (var exportId in exportIds)
                {
                    var exports = toBeToggeledExportIds.FindAll(e => e.ExportID == exportId);
                    // An id with no editable export, or with more than one export sharing it, is
                    // skipped and not returned.
                    if (exports.Count == 1)
                    {
                        var export = exports[0];
                        // Any status other than Accepted becomes Accepted, so toggling twice
                        // restores the first status.
                        var status = export.ExportStatus == ExportStatus.Accepted ? ExportStatus.Rejected : ExportStatus.Accepted;
                        export.ExportStatus = status;
                        ReplaceExistingExport(processedLog, export);

                        // FindAll returns a separate list, so removing from TemporaryRecords
                        // inside this loop does not disturb the foreach.
                        if (status == ExportStatus.Accepted)
                        {
                            // Toggle to Accepted removes the existing processed record, provider then needs to be told of updated record
                            foreach (var record in processedLog.TemporaryRecords.FindAll(r => r.ExportID == exportId))
                            {
                                // When a live record exists for the same scheme employee, the two
                                // swap places: the undo version goes into Records at the live
                                // record's index, and the live version takes the undo slot.
                                // Otherwise the undo record simply moves to the end of Records.
                                var processedIndex = processedLog.Records.FindIndex(r => r.SameSchemeEmployee(record));
                                if (processedIndex != -1)
                                {
                                    var tempIndex = processedLog.TemporaryRecords.FindIndex(e => e.SameSchemeEmployee(processedLog.Records[processedIndex]));
                                    if (tempIndex != -1)
                                    {
                                        var item = processedLog.TemporaryRecords[tempIndex];
                                        processedLog.TemporaryRecords.RemoveAt(tempIndex);
                                        processedLog.TemporaryRecords.Insert(tempIndex, processedLog.Records[processedIndex]);

                                        processedLog.Records.RemoveAt(processedIndex);
                                        processedLog.Records.Insert(processedIndex, item);
                                    }
                                }
                                else
                                {
                                    var tempIndex = processedLog.TemporaryRecords.FindIndex(r => r.SameSchemeEmployee(record));
                                    if (tempIndex != -1)
                                    {
                                        var item = processedLog.TemporaryRecords[tempIndex];
                                        processedLog.TemporaryRecords.RemoveAt(tempIndex);
                                        processedLog.Records.Add(item);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Toggle to Rejected makes the temporary record the live record
                            foreach (var record in processedLog.Records.FindAll(r => r.ExportID == exportId))
                            {
                                // The mirror of the Accepted branch: a matching undo record is
                                // swapped back into Records. A live record with no undo version is
                                // moved out of Records into TemporaryRecords, so the employee
                                // drops out of the live list.
                                var tempIndex = processedLog.TemporaryRecords.FindIndex(r => r.SameSchemeEmployee(record));
                                if (tempIndex != -1)
                                {
                                    var processedIndex = processedLog.Records.FindIndex(e => e.SameSchemeEmployee(processedLog.TemporaryRecords[tempIndex]));
                                    if (processedIndex != -1)
                                    {
                                        var item = processedLog.Records[processedIndex];
                                        processedLog.Records.RemoveAt(processedIndex);
                                        processedLog.Records.Insert(processedIndex, processedLog.TemporaryRecords[tempIndex]);

                                        processedLog.TemporaryRecords.RemoveAt(tempIndex);
                                        processedLog.TemporaryRecords.Insert(tempIndex, item);
                                    }
                                }
                                else
                                {
                                    var processedIndex = processedLog.Records.FindIndex(r => r.SameSchemeEmployee(record));
                                    if (processedIndex != -1)
                                    {
                                        var item = processedLog.Records[processedIndex];
                                        processedLog.Records.RemoveAt(processedIndex);
                                        processedLog.TemporaryRecords.Add(item);
                                    }
                                }
                            }
                        }

                        affectedapprovedExportIds.Add(exportId);
                    }
                }

                // The processed log is only written when at least one export actually changed.
                if (affectedapprovedExportIds.Count > 0)
                {
                    WriteLog(processedLog, LogFileType.Processed, providerName);
                }
            }

            return affectedapprovedExportIds;
        }

        /// <summary>
        /// Each updated record replaces the live record of the same scheme employee in place.
        /// Records with no live match are ignored rather than added, and an empty list reads and
        /// writes nothing.
        /// </summary>
        public void ReplaceProcessedExportRecords(List<EmployeeLogData> updatedRecords, string providerName)
        {
            if (updatedRecords.Count > 0)
            {
                var log = ReadProcessedLog(providerName);

                foreach (var updated in updatedRecords)
                {
                    var index = log.Records.FindIndex(e => e.SameSchemeEmployee(updated));
                    if (index > -1)
                    {
                        log.Records.RemoveAt(index);
                        log.Records.Insert(index, updated);
                    }
                }

                WriteLog(log, LogFileType.Processed, providerName);
            }
        }

        /// <summary>
        /// Read the provider log with functionailty added to provide for :-
        /// - recovering old 'ExportStatus' values
        /// </summary>
        /// <param name="logType"></param>
        /// <param name="folderPath"></param>
        /// <param name="providerName"></param>
        /// <returns></returns>
        private PensionLog ReadLog(LogFileType logType, string folderPath, string providerName)
        {
            var log = _fileHandler.FromFile(logType, folderPath, providerName);

            // The editable flag is recomputed on every read and is only stored when the caller
            // later writes this log back.
            UpdateCanUndoExportStatusFlag(log);

            return log;
        }

        /// <summary>
        /// Exports from the most recent group will be flagged to be
        /// potentially undone, exports from previous groups will not.
        /// </summary>
        /// <param name="log"></param>
        private static void UpdateCanUndoExportStatusFlag(PensionLog log)
        {
            // Pending exports do not count when finding the newest group.
            var processedExports = log.Exports.FindAll(e => e.ExportStatus != ExportStatus.Pending);
            if (processedExports.Count > 0)
            {
                // The newest group is the highest ExportGroupID; for example non-pending exports
                // in groups 2, 3 and 3 flag both group 3 exports. Exports in earlier groups are
                // not set to false here.
                var mostRecentProcessedGroupId = processedExports.Max(e => e.ExportGroupID);
                var mostRecentExportsFromGroup = processedExports.FindAll(e => e.ExportGroupID == mostRecentProcessedGroupId);
                for (var i = 0; i < mostRecentExportsFromGroup.Count; i++)
                {
                    var export = mostRecentExportsFromGroup[i];
                    export.CanEditExportStatus = true;
                    ReplaceExistingExport(log, export);
                }
            }
        }

        private bool WriteLog(PensionLog log, LogFileType logType, string providerName)
        {
            return _fileHandler.ToFile(log, logType, FolderPath, providerName);        
        }

        private PensionLog ReadPendingLog(string providerName)
        {
            return ReadLog(LogFileType.Pending, FolderPath, providerName);
        }

        /// <summary>
        /// Create and return a new Export ID
        /// </summary>
        /// <param name="exportData"></param>
        /// <returns></returns>
        public int CreateExportId(List<ExportLogData> exportData)
        {
            // Ids are never reused, even after gaps: existing ids 0, 1 and 4 give 5, and an empty
            // list gives 0.
            return exportData.Count == 0 ? 0 : exportData.Max(d => d.ExportID) + 1;
        }

        private class CSVGroup
        {
            public string _fileName { get; set; }
            public DateTime CreateDate { get; set; }
            public DateTime PayPeriodStart { get; set; }
            public int exportId { get; set; }
            public string Description { get; set; }
        }

        /// <summary>
        /// Rejected records never reach the live Records. Any pending record from the same export
        /// file as a rejected one is removed, and each rejected record is kept as the undo version
        /// for its scheme employee.
        /// </summary>
        private static void RejectPendingRecords(List<EmployeeLogData> recordsToReject, PensionLog pendingLog, PensionLog processedLog)
        {
            // Remove rejected from pending log
            pendingLog.Records.RemoveAll(e => recordsToReject.FindIndex(r => r.BelongsToSameExportFile(e)) != -1);

            // Add rejected to temporary (undo) log
            foreach (var rejected in recordsToReject)
            {
                AddOrReplaceExistingrecord(processedLog.TemporaryRecords, rejected);
            }
        }

        /// <summary>
        /// A null pending log is allowed; the records are then only merged into the processed log.
        /// </summary>
        private static void AcceptPendingRecords(List<EmployeeLogData> incomingData, PensionLog pendingLog, PensionLog processedLog)
        {
            // Remove pending records, leaving only unchanged pending records
            if (pendingLog != null)
            {
                pendingLog.Records.RemoveAll(e => incomingData.FindIndex(r => r.BelongsToSameExportFile(e)) != -1);
            }

            var oldProcessed = new List<EmployeeLogData>();
            foreach (var accepted in incomingData)
            {
                var index = processedLog.Records.FindIndex(e => e.SameSchemeEmployee(accepted));
                if (index > -1)
                {
                    var existing = processedLog.Records[index];
                    // Only a record of the same or a later period replaces the live one. For
                    // example, an accepted record starting 1 March against a live one starting 1
                    // April is dropped: it has already left the pending log and is not added
                    // anywhere.
                    if (accepted.PeriodStart >= existing.PeriodStart)
                    {
                        oldProcessed.Add(processedLog.Records[index]);
                        processedLog.Records.RemoveAt(index);
                        processedLog.Records.Insert(index, accepted);
                    }
                }
                else
                {
                    processedLog.Records.Add(accepted);
                }
            }

            // Add old processed records into temporary log for undo
            foreach (var old in oldProcessed)
            {
                // Replaced live versions become undo records only after the loop, each replacing
                // any earlier undo record of the same employee.
                AddOrReplaceExistingrecord(processedLog.TemporaryRecords, old);
            }
        }

        /// <summary>
        /// Remove temporary export records that there is no longer option to reject.
        /// </summary>
        /// <param name="exportIds"></param>
        /// <param name="processedLog"></param>
        private static void RemoveOldTemporaryExportRecords(List<int> exportIds, PensionLog processedLog)
        {
            // Despite its name, this holds the highest group id among the given exports.
            var oldestExportGroupId = processedLog.Exports.FindAll(e => exportIds.Contains(e.ExportID))
                                                .ConvertAll(e => e.ExportGroupID)
                                                .Max();

            var temporaryRecords = new List<EmployeeLogData>();

            foreach (var temporaryRecord in processedLog.TemporaryRecords)
            {
                var exports = processedLog.Exports.FindAll(e => e.ExportID == temporaryRecord.ExportID);
                // Undo records whose export id matches no export, or more than one, are dropped.
                if (exports.Count == 1)
                {
                    // Keeps undo records from that group, the group just before it, or any later
                    // one; with a highest group of 5, records of groups 4 and up remain.
                    if (exports[0].ExportGroupID >= oldestExportGroupId - 1)
                    {
                        temporaryRecords.Add(temporaryRecord);
                    }
                }
            }

            processedLog.TemporaryRecords = temporaryRecords;
        }

        private void UpdatePendingExport(int exportId, ExportStatus status, PensionLog pendingLog, PensionLog processedLog)
        {
            var records = pendingLog.Records.FindAll(e => e.ExportID == exportId);
            // A status other than Rejected or Accepted leaves the records alone, though the
            // summary update still runs.
            if (status == ExportStatus.Rejected)
            {
                RejectPendingRecords(records, pendingLog, processedLog);
            }
            else if (status == ExportStatus.Accepted)
            {
                AcceptPendingRecords(records, pendingLog, processedLog);
            }
            UpdatePendingExportSummary(exportId, status, processedLog, pendingLog);
        }

        /// <summary>
        /// Set the status of the processed summary, contingent on there being no more pending data for the export.
        /// </summary>
        /// <param name="exportId"></param>
        /// <param name="status"></param>
        /// <param name="processedLog"></param>
        /// <param name="pendingLog"></param>
        private void UpdatePendingExportSummary(int exportId, ExportStatus status, PensionLog processedLog, PensionLog pendingLog)
        {
            var exportIndex = processedLog.Exports.FindIndex(e => e.ExportID == exportId);
            // The summary only takes the new status once no pending record is left for the export,
            // so an export with records still pending keeps its old status.
            if (exportIndex != -1 && pendingLog.Records.FindIndex(e => e.ExportID == exportId) == -1)
            {
                var export = processedLog.Exports[exportIndex];
                export.ExportStatus = status;
                ReplaceExistingExport(processedLog, export);
            }
        }

        /// <summary>
        /// Does nothing when no export has this id; position in the list is kept.
        /// </summary>
        private static void ReplaceExistingExport(PensionLog log, ExportLogData export)
        {
            var index = log.Exports.FindIndex(e => e.ExportID == export.ExportID);
            if (index > -1)
            {
                log.Exports.RemoveAt(index);
                log.Exports.Insert(index, export);
            }
        }

        /// <summary>
        /// Keeps at most one entry per scheme employee among the records it adds, replacing the
        /// first match in place or appending when there is none.
        /// </summary>
        private static void AddOrReplaceExistingrecord(List<EmployeeLogData> records, EmployeeLogData record)
        {
            var index = records.FindIndex(r => r.SameSchemeEmployee(record));
            if (index > -1)
            {
                records.RemoveAt(index);
                records.Insert(index, record);
            }
            else
            {
                records.Add(record);
            }
        }
    }
}
