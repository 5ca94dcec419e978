namespace Autoenrolment.DomainServices
{
    using System;
    using System.Collections.Generic;

    using Autoenrolment.DataProvision;
    using Autoenrolment.DataProvision.Interfaces;
    using Autoenrolment.DomainServices.Interfaces;
    using Autoenrolment.DomainServices.Projections;

    using SDK.DataProvision.Interfaces;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;

    /// <summary>
    /// Defines the <see cref="ExportService" />
    /// </summary>
    public class ExportService : BaseDomainService, IExportService
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExportService"/> class.
        /// </summary>
        /// <param name="exportFolderPath"></param>
        public ExportService(Func<string> exportFolderPath)
        {
            this.ExportFolderPath = exportFolderPath;
        }

        /// <summary>
        /// Occurs each time a pending export row is exported to a list of <see cref="ExportRow" />.
        /// </summary>
        public event EventHandler<ExportEventArgs> RowExportedEvent;

        /// <summary>
        /// Gets the export folder path.
        /// </summary>
        public Func<string> ExportFolderPath { get; private set; }

        /// <summary>
        /// Retrieves and formats all the processed export records for the given provider name.
        /// </summary>
        /// <param name="company"></param>
        /// <param name="providerName"></param>
        /// <param name="includeHistorical"></param>
        /// <returns></returns>
        public List<ExportRow> GetExportData(
            Company company,
            string providerName,
            bool includeHistorical)
        {
            var exportRows = new List<ExportRow>();

            // The folder path is read from the delegate at call time rather than at construction,
            // so a changed export folder is picked up on the next call; passing null file data is
            // enough here because only processed export records are read.
            var exports = new PensionDataProvisionManager(null, this.ExportFolderPath()).GetProcessedExportRecords(providerName);

            // The employee list is loaded before the generator is built, which receives the same
            // service instance; the return value is not used, so this call matters only for
            // whatever state it leaves in the employee service.
            var employeeService = this.ServiceLocator.Get<IEmployeeService>();
            employeeService.GetAllEmployeesWithBasicInformation(company, null);

            var generator = new ExportDataGenerator(company, employeeService);
                
            // The generator's row events are forwarded to this service's RowExportedEvent only for
            // the duration of GetData; the end action unsubscribes when the using block is
            // disposed, so a throw during GetData still detaches the handler and the generator
            // does not keep this service referenced.
            using (generator.ScopedAction(
                        gen =>
                        {
                            gen.RowExportedEvent += this.HandleRowExportedEvent;
                        },
                        gen =>
                        {
                            gen.RowExportedEvent -= this.HandleRowExportedEvent;
                        }))
            {
                // Rows are copied into a fresh list, so the caller owns the returned list and an
                // empty result yields an empty list rather than null.
                exportRows.AddRange(
                    generator.GetData(
                        exports,
                        providerName,
                        includeHistorical));
            }

            return exportRows;
        }

        /// <summary>
        /// Exports a preview of the file for the given provider.
        /// </summary>
        /// <param name="logFolderPath"></param>
        /// <param name="providerName"></param>
        /// <param name="fileData"></param>
        /// <returns></returns>
        public IBatchExportResult PreviewExport(
            string logFolderPath,
            string providerName,
            PensionFileData fileData)
        {
            var dpManager = new PensionDataProvisionManager(fileData, logFolderPath);
            // Preview and produce differ only in the operation flag; both write CSV and use the
            // log folder for both folder arguments.
            return dpManager.Export(SDK.DataProvision.Interfaces.ExportOperation.Preview, SDK.DataProvision.Interfaces.FileType.CSV, providerName, logFolderPath, logFolderPath);
        }

        /// <summary>
        /// Exports the file to the desired destination.
        /// </summary>
        /// <param name="logFolderPath"></param>
        /// <param name="providerName"></param>
        /// <param name="fileData"></param>
        /// <returns></returns>
        public IBatchExportResult PerformExport(
            string logFolderPath,
            string providerName,
            PensionFileData fileData)
        {
            var dpManager = new PensionDataProvisionManager(fileData, logFolderPath);
            // Export is the operation that creates the provider file, as opposed to the preview
            // above; the log folder is passed for both folder arguments.
            return dpManager.Export(SDK.DataProvision.Interfaces.ExportOperation.Export, SDK.DataProvision.Interfaces.FileType.CSV, providerName, logFolderPath, logFolderPath);
        }

        /// <summary>
        /// Gets all the pending exports for the given provider.
        /// </summary>
        /// <param name="logFolderPath"></param>
        /// <param name="providerName"></param>
        /// <returns></returns>
        public IEnumerable<ExportLogData> GetPendingExports(string logFolderPath, string providerName)
        {
            // Each call builds a new manager over the given folder with no file data, so no state
            // is shared between calls on this service.
            var importData = new PensionDataProvisionManager(null, logFolderPath);
                        
            return importData.GetPendingExports(providerName);
        }

        /// <summary>
        /// Gets all the processed exports for the given provider.
        /// </summary>
        /// <param name="logFolderPath"></param>
        /// <param name="providerName"></param>
        /// <returns></returns>
        public IEnumerable<ExportLogData> GetProcessedExports(string logFolderPath, string providerName)
        {
            var importData = new PensionDataProvisionManager(null, logFolderPath);

            return importData.GetProcessedExports(providerName);
        }

        /// <summary>
        /// Updates the additional key value pairs for the given provider.
        /// </summary>
        /// <param name="logFolderPath"></param>
        /// <param name="providerName"></param>
        /// <param name="additionalData"></param>
        /// <returns></returns>
        public Tuple<bool, string> UpdateAdditionalDataItems(
            string logFolderPath,
            string providerName,
            IEnumerable<KeyValuePair<string, string>> additionalData)
        {
            var importData = new PensionDataProvisionManager(null, logFolderPath);

            // Every pair is checked before anything is saved, so one empty key or value rejects
            // the whole batch and nothing is written; an empty collection passes straight to the
            // save.
            foreach (var item in additionalData)
            {
                // Null and empty keys are both refused; whitespace-only keys are not caught by
                // this check.
                if (string.IsNullOrEmpty(item.Key))
                {
                    return new Tuple<bool, string>(false, "The key cannot be an empty string.");
                }
                if (string.IsNullOrEmpty(item.Value))
                {
                    return new Tuple<bool, string>(false, "The value cannot be an empty string.");
                }
            }
            
            var canSave = importData.UpdateAdditionalDataItems(providerName, additionalData);
            // On success the message is an empty string, so callers should test the flag rather
            // than the text.
            return new Tuple<bool, string>(canSave, canSave ? string.Empty : "The items could not be updated.");
        }

        /// <summary>
        /// Updates the last known worker groups for the given provider.
        /// </summary>
        /// <param name="logPath"></param>
        /// <param name="providerName"></param>
        /// <param name="lastKnownSettings"></param>
        public void UpdateLastKnownWorkerGroups(
            string logPath,
            string providerName,
            IEnumerable<WorkerGroup> lastKnownSettings)
        {
            var importData = new PensionDataProvisionManager(null, logPath);

            importData.UpdateLastKnownWorkerGroups(providerName, lastKnownSettings);
        }

        /// <summary>
        /// Reads the last known worker groups for the given provider.
        /// </summary>
        /// <param name="logPath"></param>
        /// <param name="providerName"></param>
        /// <returns></returns>
        public IEnumerable<WorkerGroup> ReadLastKnownWorkerGroups(
            string logPath,
            string providerName)
        {
            var importData = new PensionDataProvisionManager(null, logPath);

            return importData.ReadLastKnownWorkerGroups(providerName);
        }

        /// <summary>
        /// Accepts the pending exports.
        /// </summary>
        /// <param name="logFolderPath"></param>
        /// <param name="providerName"></param>
        /// <param name="exportIds"></param>
        public void AcceptPendingExports(
            string logFolderPath,
            string providerName,
            IEnumerable<int> exportIds)
        {
            var importData = new PensionDataProvisionManager(null, logFolderPath);
            
            importData.AcceptPendingExports(providerName, exportIds);
        }

        /// <summary>
        /// Rejects the pending exports.
        /// </summary>
        /// <param name="logFolderPath"></param>
        /// <param name="providerName"></param>
        /// <param name="exportIds"></param>
        public void RejectPendingExports(
            string logFolderPath,
            string providerName,
            IEnumerable<int> exportIds)
        {
            var importData = new PensionDataProvisionManager(null, logFolderPath);

            importData.RejectPendingExports(providerName, exportIds);
        }

        /// <summary>
        /// Toggles the given processed exports.
        /// </summary>
        /// <param name="logFolderPath"></param>
        /// <param name="providerName"></param>
        /// <param name="exportIds"></param>
        public void ToggleProcessedExports(
            string logFolderPath,
            string providerName,
            IEnumerable<int> exportIds)
        {
            var importData = new PensionDataProvisionManager(null, logFolderPath);

            importData.ToggleProcessedExports(providerName, exportIds);
        }

        /// <summary>
        /// Gets the additional data for the given provider.
        /// </summary>
        /// <param name="logFolderPath"></param>
        /// <param name="providerName"></param>
        /// <returns></returns>
        public IEnumerable<KeyValuePair<string, string>> GetAdditionalDataItems(string logFolderPath, string providerName)
        {
            var importData = new PensionDataProvisionManager(null, logFolderPath);

            return importData.GetAdditionalDataItems(providerName);
        }

        /// <summary>
        /// Gets the provider's supported feature.
        /// </summary>
        /// <param name="logFolderPath"></param>
        /// <param name="providerName"></param>
        /// <returns></returns>
        public IEnumerable<string> GetSupportedFeatures(string logFolderPath, string providerName)
        {
            var importData = new PensionDataProvisionManager(null, logFolderPath);

            // The provider is looked up by name on each call; the features returned are whatever
            // that provider object exposes.
            return importData.Provider(providerName).SupportedFeatures;
        }

        /// <summary>
        /// Scopes the action.
        /// </summary>
        /// <param name="begin"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public ScopedAction<IExportService> ScopedAction(Action<IExportService> begin, Action<IExportService> end)
        {
            // The begin and end actions run against this service, letting callers attach and
            // detach handlers for a bounded block as GetExportData does with the generator.
            return new ScopedAction<IExportService>(this, begin, end);
        }

        /// <summary>
        /// Handles the RowExportedEvent occurences
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleRowExportedEvent(object sender, ExportEventArgs e)
        {
            // The null check avoids a NullReferenceException when no one has subscribed; the
            // original sender is passed on so listeners see the generator, not this service, as
            // the source.
            if (this.RowExportedEvent != null)
            {
                this.RowExportedEvent(sender, e);
            }
        }
    }
}
