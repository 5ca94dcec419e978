/*
 * Keeps a provider's pension export history in two log files. The processed log holds export
 * summaries, active and held (temporary) employee records, provider data and worker groups. The
 * pending log holds the employee records of exports still awaiting an outcome. Each public
 * operation reads a log through the file handler, changes it in memory and writes it back, so
 * FolderPath must be set first. WriteExport records a new export as Pending, UpdatePendingExports
 * moves its records to active or held, and ToggleProcessedExports flips outcomes in the latest
 * processed group by swapping active and held records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autoenrolment.DataProvision.Interfaces;
using SDK.DataProvision.Interfaces;

namespace Autoenrolment.DataProvision
{
    public class PensionLogManager : IPensionLogManager
    {
        private readonly IPensionLogFileHandler _fileHandler;

        /// <summary>
        /// Configuration chooses the storage format: PlainTextDataLog selects the plain text
        /// handler, and otherwise the scrambled one is used. The early return stops the second
        /// assignment from overriding the first.
        /// </summary>
        public PensionLogManager()
        {
            if (Configuration.Load().PlainTextDataLog)
            {
                _fileHandler = new PensionLogFileHandlerPlainText();
                return;
            }

            _fileHandler = new PensionLogFileHandlerScrambled();
        }

        /// <summary>
        /// Takes the handler directly instead of reading configuration; the argument is stored
        /// without a null check.
        /// </summary>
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
            return ReadProcessedLog(providerName).Provider;
        }

        /// <summary>
        /// Export summaries live only in the processed log, so pending summaries are read from
        /// there, while their employee records come from the pending log through
        /// ReadPendingExportRecords.
        /// </summary>
        public List<ExportLogData> ReadPendingExportSummaries(string providerName)
        {
            return ReadProcessedLog(providerName).Exports.FindAll(
                (e => e.ExportStatus == ExportStatus.Pending));
        }

        public List<ExportLogData> ReadProcessedExportSummaries(string providerName)
        {
            return ReadProcessedLog(providerName).Exports.FindAll(
                (e => e.ExportStatus == ExportStatus.Accepted || e.ExportStatus == ExportStatus.Rejected));
        }

        public List<EmployeeLogData> ReadPendingExportRecords(int exportID, string providerName)
        {
            return ReadPendingLog(providerName).Records.FindAll((e => e.ExportID == exportID));
        }

        public List<EmployeeLogData> ReadProcessedExportRecords(string providerName)
        {
            return ReadProcessedLog(providerName).Records;
        }

        /// <summary>
        /// Replaces the whole provider list rather than merging, and writes the rest of the
        /// processed log back as it was read.
        /// </summary>
        public bool WriteProviderData(List<ProviderLogData> data, string providerName)
        {
            var log = ReadLog(LogFileType.Processed, FolderPath, providerName);
            log.Provider = data;
            return WriteLog(log, LogFileType.Processed, providerName);
        }

        /// <summary>
        /// The summary goes into the processed log first, and only if that write succeeds are the
        /// rows appended to the pending log under the same new id. Returns true only when both
        /// writes succeed; if the pending write fails, the Pending summary is already on disk.
        /// </summary>
        public bool WriteExport(PensionFileData data, int exportGroupId, string providerName, string exportFilename, string fileDescription, DateTime createDate)
        {
            var processedLog = ReadProcessedLog(providerName);
            // The summary's PeriodStart comes from the file-level earnings period start, while
            // each pending record keeps its own row's pay period start.
            var exportId = AddExportSummary(processedLog, exportGroupId, exportFilename, fileDescription, createDate, data.AdditionalData.EarningsPeriodStartDate.Value);
            if (WriteLog(processedLog, LogFileType.Processed, providerName))
            {
                var pendingLog = ReadLog(LogFileType.Pending, FolderPath, providerName);
                if (pendingLog != null)
                {
                    AddPendingLogData(pendingLog, data, exportFilename, exportId);
                    return WriteLog(pendingLog, LogFileType.Pending, providerName);
                }
            }

            return false;
        }

        /// <summary>
        /// Applies one outcome to several pending exports. Held records from older export groups
        /// are pruned first, then each export's pending records are accepted or rejected. Both logs
        /// are written only after all ids are handled, and the write results are ignored. An empty
        /// id list reads both logs but writes nothing.
        /// </summary>
        public void UpdatePendingExports(List<int> exportIds, ExportStatus status, string providerName)
        {
            var pendingLog = ReadPendingLog(providerName);
            var processedLog = ReadProcessedLog(providerName);

            if (exportIds.Count > 0)
            {
                // Pruning runs before the updates, so held records added by this call are never
                // judged by it.
                RemoveOldTemporaryExportRecords(exportIds, processedLog);

                foreach (var exportId in exportIds)
                    UpdatePendingExport(exportId, status, pendingLog, processedLog);

                WriteLog(pendingLog, LogFileType.Pending, providerName);
                WriteLog(processedLog, LogFileType.Processed, providerName);
            }
        }

        /// <summary>
        /// Returns only the ids that were actually flipped. The processed log is written at most
        /// once, after all ids are handled.
        /// </summary>
        public List<int> ToggleProcessedExports(List<int> exportIds, string providerName)
        {
            var toggled = new List<int>();
            if (exportIds.Count > 0)
            {
                var processedLog = ReadProcessedLog(providerName);
                // Only exports in the most recent processed group are editable (see
                // UpdateCanUndoExportStatusFlag). Any other status flips to Accepted.
                var editableExports = processedLog.Exports.FindAll(e => e.CanEditExportStatus == true);
                foreach (var exportId in exportIds)
                {
                    // Count == 1 skips ids with no editable export and ids carried by more than
                    // one.
                    var exportMatch = editableExports.FindAll((e => e.ExportID == exportId));
                    if (exportMatch.Count == 1)
                    {
                        var export = exportMatch[0];
                        var newExportStatus = export.ExportStatus == ExportStatus.Accepted
                            ? ExportStatus.Rejected
                            : ExportStatus.Accepted;
                        export.ExportStatus = newExportStatus;
                        ReplaceExistingExport(processedLog, export);

                        // Becoming Accepted: records of this export that were held are restored as
                        // active, and the active records they had displaced go back into held.
                        if (newExportStatus == ExportStatus.Accepted)
                        {
                            foreach (var record in processedLog.TemporaryRecords.FindAll((r => r.ExportID == exportId)))
                            {
                                // The active record for the same scheme employee may come from a
                                // different export than this held one.
                                var processedIndex = processedLog.Records.FindIndex((r => r.SameSchemeEmployee(record)));
                                if (processedIndex != -1)
                                {
                                    //1. swap held for active
                                    var tempIndex = processedLog.TemporaryRecords.FindIndex(e => e.SameSchemeEmployee(processedLog.Records[processedIndex]));
                                    // Swapping at the same indexes keeps both lists in order and
                                    // leaves the employee with one active and one held record.
                                    if (tempIndex != -1)
                                    {
                                        var activeRecord = processedLog.TemporaryRecords[tempIndex];
                                        processedLog.TemporaryRecords.RemoveAt(tempIndex);
                                        processedLog.TemporaryRecords.Insert(tempIndex, processedLog.Records[processedIndex]);

                                        processedLog.Records.RemoveAt(processedIndex);
                                        processedLog.Records.Insert(processedIndex, activeRecord);
                                    }
                                }
                                else
                                {
                                    //2. remove held, active does not exist anymore
                                    var tempIndex =
                                        processedLog.TemporaryRecords.FindIndex((r => r.SameSchemeEmployee(record)));
                                    // With no active record for the employee, the held record
                                    // moves into Records and leaves the held list.
                                    if (tempIndex != -1)
                                    {
                                        var heldRecord = processedLog.TemporaryRecords[tempIndex];
                                        processedLog.TemporaryRecords.RemoveAt(tempIndex);
                                        processedLog.Records.Add(heldRecord);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Becoming Rejected: each active record from this export gives way to
                            // a held record for the same employee, which is restored as active. If
                            // no record is held, the active one is moved to held and the employee
                            // is left with no active record.
                            foreach (var record in processedLog.Records.FindAll((r => r.ExportID == exportId)))
                            {
                                // held for current record and update active swap held for active including dates
                                var tempIndex = processedLog.TemporaryRecords.FindIndex(r => r.SameSchemeEmployee(record));
                                if (tempIndex != -1)
                                {
                                    // Searching from the held record's employee finds the active
                                    // record for that same employee before the two are swapped.
                                    var activeRecordIndex =
                                        processedLog.Records.FindIndex(e => e.SameSchemeEmployee(processedLog.TemporaryRecords[tempIndex]));
                                    if (activeRecordIndex != -1)
                                    {
                                        var activeRecord = processedLog.Records[activeRecordIndex];

                                        processedLog.Records.RemoveAt(activeRecordIndex);
                                        processedLog.Records.Insert(activeRecordIndex, processedLog.TemporaryRecords[tempIndex]);

                                        processedLog.TemporaryRecords.RemoveAt(tempIndex);
                                        processedLog.TemporaryRecords.Insert(tempIndex, activeRecord);
                                    }
                                }
                                else
                                {
                                    // dump active record into held
                                    var activeIndex = processedLog.Records.FindIndex((r => r.SameSchemeEmployee(record)));
                                    if (activeIndex != -1)
                                    {
                                        var rejectedRecord = processedLog.Records[activeIndex];
                                        processedLog.Records.RemoveAt(activeIndex);
                                        processedLog.TemporaryRecords.Add(rejectedRecord);
                                    }
                                }
                            }
                        }

                        // Counted as toggled even when no records moved, for example for an export
                        // with no active or held records.
                        toggled.Add(exportId);
                    }
                }

                // If every id was skipped, the file is left untouched.
                if (toggled.Count > 0)
                    WriteLog(processedLog, LogFileType.Processed, providerName);
            }

            return toggled;
        }

        /// <summary>
        /// Overwrites active records in place, matched by scheme employee. Updated records with no
        /// active match are dropped, and held records are not touched. The processed log is
        /// rewritten whenever the list is non-empty, even if nothing matched.
        /// </summary>
        public void ReplaceProcessedExportRecords(List<EmployeeLogData> updatedRecords, string providerName)
        {
            if (updatedRecords.Count > 0)
            {
                var processedLog = ReadProcessedLog(providerName);

                foreach (var updated in updatedRecords)
                {
                    var index = processedLog.Records.FindIndex((e => e.SameSchemeEmployee(updated)));
                    if (index > -1)
                    {
                        processedLog.Records.RemoveAt(index);
                        processedLog.Records.Insert(index, updated);
                    }
                }

                WriteLog(processedLog, LogFileType.Processed, providerName);
            }
        }

        /// <summary>
        /// Replaces the stored worker groups wholesale; ToList materialises the sequence into a new
        /// list.
        /// </summary>
        public void UpdateLastKnownWorkerGroups(IEnumerable<WorkerGroup> lastKnwonWorkerGroups, string providerName)
        {
            var processedLog = ReadProcessedLog(providerName);

            processedLog.WorkerGroups = lastKnwonWorkerGroups.ToList();
            WriteLog(processedLog, LogFileType.Processed, providerName);
        }

        public IEnumerable<WorkerGroup> ReadLastKnownWorkerGroups(string providerName)
        {
            return ReadProcessedLog(providerName).WorkerGroups;
        }


        /// <summary>
        /// Every read goes through here, so CanEditExportStatus is recomputed each time either log
        /// is loaded.
        /// </summary>
        private PensionLog ReadLog(LogFileType logType, string folderPath, string providerName)
        {
           var log = _fileHandler.FromFile(logType, folderPath, providerName);
           UpdateCanUndoExportStatusFlag(log);
           return log;
        }
    
        /// <summary>
        /// Marks each non-pending export in the highest ExportGroupID as editable. For example,
        /// with completed exports in groups 2, 2 and 5 and a pending one in group 7, only the group
        /// 5 export gets the flag. Flags already set in the file are left as they are.
        /// </summary>
        private static void UpdateCanUndoExportStatusFlag(PensionLog log)
        {
            var complete = log.Exports.FindAll(e => e.ExportStatus != ExportStatus.Pending);
            if (complete.Count > 0)
            {
                var mostRecentProcessedGroupId = complete.Max(e => e.ExportGroupID);
                var processedInMostRecentGroup = complete.FindAll(e => e.ExportGroupID == mostRecentProcessedGroupId);
                for (var i = 0; i < processedInMostRecentGroup.Count; i++)
                {
                    var export = processedInMostRecentGroup[i];
                    export.CanEditExportStatus = true;
                    ReplaceExistingExport(log, export);
                }
            }
        }
        /// <summary>
        /// Always writes under FolderPath, whereas ReadLog takes the folder as an argument.
        /// </summary>
        private bool WriteLog(PensionLog log, LogFileType logType, string providerName)
        {
            return _fileHandler.ToFile(log, logType, FolderPath, providerName);
        }

        private PensionLog ReadPendingLog(string providerName)
        {
            return ReadLog(LogFileType.Pending, FolderPath, providerName);
        }

        /// <summary>
        /// Each new summary starts as Pending. Its id comes from CreateExportId, so the log passed
        /// in must be freshly read, or ids could repeat.
        /// </summary>
        private int AddExportSummary(PensionLog log, int exportGroupId, string exportFilename, string fileDescription, DateTime createDate, DateTime periodStart)
        {
            var exportId = CreateExportId(log.Exports);
            log.Exports.Add(new ExportLogData
            {
                ExportGroupID = exportGroupId,
                ExportID = exportId,
                Description = fileDescription,
                FilePath= exportFilename,
                ExportStatus =  ExportStatus.Pending,
                PeriodStart = periodStart,
                CreateDate = createDate
            });

            return exportId;
        }

        /// <summary>
        /// Copies each exported row into a pending employee record tagged with the new export id,
        /// so the row can later be accepted or rejected by that id.
        /// </summary>
        private void AddPendingLogData(PensionLog pendingLog, PensionFileData data, string exportFilename, int exportId)
        {
            foreach (var record in data.Rows)
            {
                pendingLog.Records.Add(new EmployeeLogData
                {
                    ExportID = exportId,
                    PayId = record.AlternativeUniqueId,
                    DateOfBirth = record.DateOfBirth.Value,
                    DateOfBirthSpecified = true,
                    Scheme = record.SchemeIdentifier,
                    Group = record.GroupName,
                    PaySrc = record.PaymentSource,
                    PayFreq = record.PayFrequency,
                    PeriodStart = record.PayPeriodStart.Value,
                    PenEarnings = record.PensionableEarnings.Value,
                    PenEarningsSpecified = true,
                    EeeContrib = record.MemberContribution.Value,
                    EeeContribSpecified = true,
                    EerContrib = record.EmployerContribution.Value,
                    EerContribSpecified = true
                });
            }
        }

        /// <summary>
        /// The next id is one above the highest existing id, not the count: ids 0, 1 and 4 give 5,
        /// and an empty list gives 0.
        /// </summary>
        private int CreateExportId(List<ExportLogData> exportData)
        {
            return exportData.Count == 0 ? 0 : exportData.Max(d => d.ExportID) + 1;
        }


        /// <summary>
        /// Removes from the pending log every record that BelongsToSameExportFile matches against a
        /// rejected record. Each rejected record is then held, replacing any held record for the
        /// same scheme employee.
        /// </summary>
        private static void RejectPendingRecords(List<EmployeeLogData> recordsToReject, PensionLog pendingLog, PensionLog processedLog)
        {
            pendingLog.Records.RemoveAll(e => recordsToReject.FindIndex(r => r.BelongsToSameExportFile(e)) != -1);
            
            foreach (var rejectedRecord in recordsToReject)
            {
                AddOrReplaceExistingrecord(processedLog.TemporaryRecords, rejectedRecord);
            }

        }

        /// <summary>
        /// Accepted records become active unless the employee's active record has a later
        /// PeriodStart. In that case the accepted record is dropped: it has already left the
        /// pending log and goes nowhere. For example, an active period of 1 May beats an accepted
        /// period of 1 April. Active records displaced by newer ones are collected and then held.
        /// </summary>
        private static void AcceptPendingRecords(List<EmployeeLogData> incomingData, PensionLog pendingLog, PensionLog processedLog)
        {
            var cachedRecords = new List<EmployeeLogData>();

            //move accepted records to the processed log
            pendingLog.Records.RemoveAll(e => incomingData.FindIndex(r => r.BelongsToSameExportFile(e)) != -1);
            foreach (var accepted in incomingData)
            {
                var index = processedLog.Records.FindIndex((e => e.SameSchemeEmployee(accepted)));
                if (index > -1)
                {
                    var existing = processedLog.Records[index];
                    // Equal periods count as newer, so a record re-sent for the same period
                    // replaces the active one.
                    if (accepted.PeriodStart >= existing.PeriodStart)
                    {
                        cachedRecords.Add(processedLog.Records[index]);
                        processedLog.Records.RemoveAt(index);
                        processedLog.Records.Insert(index, accepted);
                    }
                }
                else
                {
                    processedLog.Records.Add(accepted);
                }
            }

            // Each displaced record replaces any earlier held record for the same employee, or is
            // appended.
            foreach (var cached in cachedRecords)
            {
                AddOrReplaceExistingrecord(processedLog.TemporaryRecords, cached);
            }
        }

        /// <summary>
        /// Keeps only held records whose export appears exactly once in the summaries and whose
        /// group is at most one below the newest group among exportIds. For example, ids in groups
        /// 3 and 5 give a threshold of 4, so records from groups 4 and above stay, while those from
        /// group 3 or lower, or from unknown exports, are dropped. At least one id must match a
        /// summary, because Max throws on an empty list.
        /// </summary>
        private static void RemoveOldTemporaryExportRecords(List<int> exportIds, PensionLog processedLog)
        {
            var nextValidExportGroupID = processedLog.Exports
                .FindAll(e => exportIds.Contains(e.ExportID))
                .ConvertAll(e => e.ExportGroupID).Max();

            var updatedTemporaryList = new List<EmployeeLogData>();

            foreach (var temporaryRecord in processedLog.TemporaryRecords)
            {
                var record = processedLog.Exports.FindAll(e => e.ExportID == temporaryRecord.ExportID);
                if (record.Count == 1 && (record[0].ExportGroupID >= nextValidExportGroupID -1))
                {
                    updatedTemporaryList.Add(temporaryRecord);
                }
            }

            processedLog.TemporaryRecords = updatedTemporaryList;
        }

        /// <summary>
        /// Records are collected before the helpers remove them from the pending log. A status
        /// other than Rejected or Accepted moves no records.
        /// </summary>
        private void UpdatePendingExport(int exportId, ExportStatus status, PensionLog pendingLog, PensionLog processedLog)
        {
            var myRecords = pendingLog.Records.FindAll((e => e.ExportID == exportId));

            if (status == ExportStatus.Rejected)
                RejectPendingRecords(myRecords, pendingLog, processedLog);
            else if (status == ExportStatus.Accepted)
                AcceptPendingRecords(myRecords, pendingLog, processedLog);

            UpdatePendingExportSummary(exportId, status, processedLog, pendingLog);
        }

        /// <summary>
        /// The status changes only once no pending record with this id remains, so the summary
        /// follows its records out of the pending log.
        /// </summary>
        private void UpdatePendingExportSummary(int exportId, ExportStatus status, PensionLog processedLog, PensionLog pendingLog)
        {
            var exportIndex = processedLog.Exports.FindIndex((e => e.ExportID == exportId));
            if (exportIndex != -1 && pendingLog.Records.FindIndex(e => e.ExportID == exportId) == -1)
            {
                var exportData = processedLog.Exports[exportIndex];
                exportData.ExportStatus = status;
                ReplaceExistingExport(processedLog, exportData);
            }
        }

        /// <summary>
        /// Replaces by position to keep the order of the summaries; an unknown id is ignored.
        /// </summary>
        private static void ReplaceExistingExport(PensionLog log, ExportLogData export)
        {
            var index = log.Exports.FindIndex((e => e.ExportID == export.ExportID));
            if (index > -1)
            {
                log.Exports.RemoveAt(index);
                log.Exports.Insert(index, export);
            }
        }

        /// <summary>
        /// Replacing the first same-employee match in place, or appending when there is none, keeps
        /// one record per scheme employee as long as the list started that way.
        /// </summary>
        private static void AddOrReplaceExistingrecord(List<EmployeeLogData> records, EmployeeLogData record)
        {
            var index = records.FindIndex((e => e.SameSchemeEmployee(record)));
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
