/*
 * Extends the SDK's generic data provision manager for pensions and keeps per-provider settings
 * and export history in a pension log manager. The additional data item methods read the
 * provider's whole name/value list from the log, change it in memory and write the whole list
 * back. The export methods forward to the log manager. The import and export tables map each
 * operation and file type to the generic Import and Export methods over the pension record types.
 */
using System.Collections.Generic;
using System.Linq;
using Autoenrolment.DataProvision.Interfaces;
using SDK.DataProvision;
using SDK.DataProvision.Interfaces;
using SDK.DataProvision.CSV;

namespace Autoenrolment.DataProvision
{
    public class PensionDataProvisionManager : DataProvisionManager, IPensionDataProvisionManager
    {
        /// <summary>
        /// Holds the provider data and export logs; its FolderPath is set to the same log folder
        /// that is given to the base class.
        /// </summary>
        IPensionLogManager _logManager;
        
        /// <summary>
        /// The default wiring creates a new PensionLogManager, and the next constructor adds the
        /// plugin-based providers and the pension import/export factory.
        /// </summary>
        public PensionDataProvisionManager(IFileData fileData, string logFolderPath) : this(fileData, logFolderPath, new PensionLogManager()) { }

        /// <summary>
        /// Provider plugins come from a folder named "plugins", resolved by
        /// PensionProviderManager's default folder resolution.
        /// </summary>
        internal PensionDataProvisionManager(IFileData fileData, string logFolderPath, IPensionLogManager logManager) : this(new PensionProviderManager("plugins"), new PensionsImportExportFactory(), fileData, logManager, logFolderPath) { }

        internal PensionDataProvisionManager(IProviderManager providerManager, IImportExportFactory importExportFactory, IFileData fileData, IPensionLogManager logManager, string logFolderPath) : base (providerManager, importExportFactory, fileData, logFolderPath)
        {
            _logManager = logManager;
            // The log manager receives the folder here, so callers of the public constructors
            // never set it themselves.
            _logManager.FolderPath = logFolderPath;
        }

        public override IEnumerable<KeyValuePair<string, string>> GetAdditionalDataItems(string providerName)
        {
            // Each entry becomes one pair, so a key stored more than once yields several pairs;
            // with no log manager the result is empty.
            if (_logManager != null)
                return _logManager.ReadProviderData(providerName).Select(ld => new KeyValuePair<string, string>(ld.Name, ld.Value));
            else
                return new List<KeyValuePair<string, string>>();
        }

        public override IEnumerable<string> GetAdditionalDataItems(string providerName, string key)
        {
            // Returns every value stored under the key, in stored order; an unknown key gives an
            // empty sequence.
            if (_logManager != null)
                return _logManager.ReadProviderData(providerName).Where(ld => ld.Name == key).Select(ld => ld.Value);
            else
                return new List<string>();
        }

        public override bool AddOrUpdateAdditionalDataItem(string providerName, string key, string value, string newValue = "")
        {
            if (_logManager != null)
            {
                var items = _logManager.ReadProviderData(providerName);
                
                // An entry matches only when both key and value match. For example, with [(Rate,
                // 5)], calling with (Rate, 5, 6) turns it into (Rate, 6), while calling with
                // (Rate, 7) finds no match and appends (Rate, 7).
                var index = items.FindIndex(i => (i.Name == key && i.Value == value));
                if (index > -1)
                {
                    var item = items.Find(i => (i.Name == key && i.Value == value));
                    // The value becomes newValue, which defaults to empty, so a call without
                    // newValue blanks the matched value; the item is then stored back at its
                    // index.
                    item.Value = newValue;
                    items[index] = item;
                }
                else
                {
                    // On a miss the new entry takes value, not newValue.
                    items.Add(new ProviderLogData { Name = key, Value = value });
                }

                // The whole list is rewritten, and the result is whatever the log manager reports
                // for the write.
                return _logManager.WriteProviderData(items, providerName);
            }
            else
                return false;
        }

        public override bool RemoveAdditionalDataItem(string providerName, string key, string value)
        {
            if (_logManager != null)
            {
                var items = _logManager.ReadProviderData(providerName);

                // Only the first entry matching both key and value is removed; with no match
                // nothing is written and false is returned.
                if (items.FindIndex(i => (i.Name == key && i.Value == value)) > -1)
                {
                    var item = items.Find(i => (i.Name == key && i.Value == value));
                    items.Remove(item);
                    return _logManager.WriteProviderData(items, providerName);
                }
            }

            return false;
        }

        public override bool UpdateAdditionalDataItems(string providerName, IEnumerable<KeyValuePair<string, string>> additionalData)
        {
            if (_logManager != null)
            {
                // Replaces the stored list outright with the supplied pairs, so any entry not
                // passed in is dropped and an empty input writes an empty list.
                var items = new List<ProviderLogData>();
                foreach (var item in additionalData)
                    items.Add(new ProviderLogData { Name = item.Key, Value = item.Value });
                return _logManager.WriteProviderData(items, providerName);
            }
            else
                return false;
        }


        /// <summary>
        /// From here on each method passes straight through to the log manager and returns its
        /// result unchanged.
        /// </summary>
        public IEnumerable<ExportLogData> GetPendingExports(string providerName)
        {
            return _logManager.ReadPendingExportSummaries(providerName);
        }

        public IEnumerable<ExportLogData> GetProcessedExports(string providerName)
        {
            return _logManager.ReadProcessedExportSummaries(providerName);
        }

        public IEnumerable<EmployeeLogData> GetProcessedExportRecords(string providerName)
        {
            return _logManager.ReadProcessedExportRecords(providerName);
        }

        public void AcceptPendingExports(string providerName, IEnumerable<int> exportIds)
        {
            // Accept and reject differ only in the status passed; the ids are turned into a list
            // because the log manager takes List<int>.
            _logManager.UpdatePendingExports(exportIds.ToList(), ExportStatus.Accepted, providerName);
        }

        public void RejectPendingExports(string providerName, IEnumerable<int> exportIds)
        {
            _logManager.UpdatePendingExports(exportIds.ToList(), ExportStatus.Rejected, providerName);
        }

        public void ToggleProcessedExports(string providerName, IEnumerable<int> exportIds)
        {
            // The log manager returns a list of ids, which this method discards.
            _logManager.ToggleProcessedExports(exportIds.ToList(), providerName);
        }

        public void UpdateLastKnownWorkerGroups(string providerName, IEnumerable<WorkerGroup> lastKnownSettings)
        {
            _logManager.UpdateLastKnownWorkerGroups(lastKnownSettings,providerName);
        }

        public IEnumerable<WorkerGroup> ReadLastKnownWorkerGroups(string providerName)
        {
            return _logManager.ReadLastKnownWorkerGroups(providerName);
        }

        /// <summary>
        /// Create and InduceChange both use the same generic XML import; the providers' opt-out
        /// files are CSV.
        /// </summary>
        protected override void RegisterImports(ImportMethodDictionary imports)
        {
            // Registrations are keyed by both import type and file type, so a Create request for
            // CSV has no entry in this table.
            imports[ImportType.Create, FileType.XML] = Import<PensionHeaderFooterRecord, PensionDataRecord>;
            imports[ImportType.InduceChange, FileType.XML] = Import<PensionHeaderFooterRecord, PensionDataRecord>;
            imports[ImportType.PensionOptOuts, FileType.CSV] = Import<PensionHeaderFooterRecord, PensionDataRecord>;
        }

        /// <summary>
        /// All three export types map to one generic XML export; the provider files are CSV.
        /// </summary>
        protected override void RegisterExports(ExportMethodDictionary exports)
        {
            // Only ExportAll has a CSV entry; Export and Configured are registered for XML alone.
            exports[ExportType.Export, FileType.XML] = Export<PensionHeaderFooterRecord, PensionDataRecord, PensionFileData>;
            exports[ExportType.ExportAll, FileType.XML] = Export<PensionHeaderFooterRecord, PensionDataRecord, PensionFileData>;
            exports[ExportType.Configured, FileType.XML] = Export<PensionHeaderFooterRecord, PensionDataRecord, PensionFileData>;
            exports[ExportType.ExportAll, FileType.CSV] = Export<PensionHeaderFooterRecord, PensionDataRecord, PensionFileData>;
        }
        
        /// <summary>
        /// Explicit interface implementation that forwards to the inherited Export, exposing it
        /// through IPensionDataProvisionManager.
        /// </summary>
        IBatchExportResult IPensionDataProvisionManager.Export(ExportOperation operation, FileType fileType, string providerName, string outputFolderPath, string logFolderPath)
        {
            return Export(operation, fileType, providerName, outputFolderPath, logFolderPath);
        }
    }
}
