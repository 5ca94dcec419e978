using System;
using System.Collections.Generic;
using Autoenrolment.DataProvision.Interfaces;
using Autoenrolment.DomainServices.Projections;
using SDK.DataProvision.Interfaces;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using Autoenrolment.DomainServices.CustomEntities;

namespace Autoenrolment.DomainServices.Interfaces
{
    /// <summary>
    /// The Export Service contract interface.
    /// </summary>
    public interface IExportService : IDomainService, IDisposable
    {
        /// <summary>Gets the export data.</summary>
        /// <param name="company">The company.</param>
        /// <param name="providerName">The provider name.</param>
        /// <param name="includeHistorical">Just staging date records or historical + staging date</param>
        /// <returns>List of export rows</returns>
        List<ExportRow> GetExportData(Company company, string providerName, bool includeHistorical);

        /// <summary>
        /// Preview export.
        /// </summary>
        /// <param name="logFolderPath">The export path.</param>
        /// <param name="providerName">The provider name.</param>
        /// <param name="fileData">The additional file data.</param>
        /// <returns>The list of archived exports.</returns>
        IBatchExportResult PreviewExport(string logFolderPath, string providerName, PensionFileData fileData);

        /// <summary>
        /// Performs the export.
        /// </summary>
        /// <param name="logFolderPath">The export path.</param>
        /// <param name="providerName">The provider name.</param>
        /// <param name="fileData">The additional file data.</param>
        /// <returns>The data exported.</returns>
        IBatchExportResult PerformExport(string logFolderPath, string providerName, PensionFileData fileData);

        /// <summary>
        /// Gets the pending exports.
        /// </summary>
        /// <param name="logFolderPath">The export file path.</param>
        /// <param name="providerName">The provider name.</param>
        /// <returns>The list of pending exports.</returns>
        IEnumerable<ExportLogData> GetPendingExports(string logFolderPath, string providerName);

        /// <summary>
        /// Gets the processed exports.
        /// </summary>
        /// <param name="logFolderPath">The export path.</param>
        /// <param name="providerName">The provider name.</param>
        /// <returns>The list of processed exports.</returns>
        IEnumerable<ExportLogData> GetProcessedExports(string logFolderPath, string providerName);

        /// <summary>
        /// Additional data items to be written to the export file.
        /// </summary>
        /// <param name="logFolderPath">Where to read and write data.</param>
        /// <param name="providerName">Which is the current provider.</param>
        /// <param name="additionalData">The data to save.</param>
        /// <returns>Any validation messages.</returns>
        Tuple<bool, string> UpdateAdditionalDataItems(string logFolderPath, string providerName, IEnumerable<KeyValuePair<string, string>> additionalData);

        /// <summary>
        /// Updates the last known worker groups.
        /// </summary>
        /// <param name="logFolderPath">Export folder path.</param>
        /// <param name="providerName">Provider Name.</param>
        /// <param name="lastKnownSettings">The last known settings.</param>
        void UpdateLastKnownWorkerGroups(string logFolderPath, string providerName, IEnumerable<WorkerGroup> lastKnownSettings);

        /// <summary>
        /// Reads the last known worker groups.
        /// </summary>
        /// <param name="logFolderPath">Export folder path</param>
        /// <param name="providerName">Provider Name</param>
        /// <returns>List of worker groups</returns>
        IEnumerable<WorkerGroup> ReadLastKnownWorkerGroups(string logFolderPath, string providerName);

        /// <summary>
        /// Accept pending exports.
        /// </summary>
        /// <param name="logFolderPath">The export file path.</param>
        /// <param name="providerName">The provider name.</param>
        /// <param name="exportIds">The export ids.</param>
        void AcceptPendingExports(string logFolderPath, string providerName, IEnumerable<int> exportIds);

        /// <summary>
        /// Re-submits the exports.
        /// </summary>
        /// <param name="logFolderPath">The export file path.</param>
        /// <param name="providerName">The provider name.</param>
        /// <param name="exportIds">The export ids.</param>
        void RejectPendingExports(string logFolderPath, string providerName, IEnumerable<int> exportIds);

        /// <summary>
        /// Toggles the processed exports.
        /// </summary>
        /// <param name="logFolderPath">The export file path.</param>
        /// <param name="providerName">The provider name.</param>
        /// <param name="exportIds">The export ids.</param>
        void ToggleProcessedExports(string logFolderPath, string providerName, IEnumerable<int> exportIds);

        /// <summary>
        /// Gets the additional data items.
        /// </summary>
        /// <param name="logFolderPath">The export file path.</param>
        /// <param name="providerName">The name of the provider.</param>
        /// <returns>A empty list if there was none, otherwise the data available.</returns>
        IEnumerable<KeyValuePair<string, string>> GetAdditionalDataItems(string logFolderPath, string providerName);

        /// <summary>
        /// Gets the supported features.
        /// </summary>
        /// <param name="logFolderPath">The export file path.</param>
        /// <param name="providerName">The name of the provider.</param>
        /// <returns>The feature tags.</returns>
        IEnumerable<string> GetSupportedFeatures(string logFolderPath, string providerName);

        /// <summary>
        /// Gets the exporter scoped action.
        /// For when clauses are needed to be wrapped or decorated with another method body.
        /// </summary>
        /// <param name="begin">Starting tasks.</param>
        /// <param name="end">Ending tasks.</param>
        /// <returns>Exporter with special begin and end wrappers.</returns>
        ScopedAction<IExportService> ScopedAction(Action<IExportService> begin, Action<IExportService> end);

        /// <summary>
        /// Occurs when [row exported event].
        /// </summary>
        event EventHandler<ExportEventArgs> RowExportedEvent;

        /// <summary>
        /// Gets the export folder path.
        /// </summary>
        /// <value>
        /// The export folder path.
        /// </value>
        Func<string> ExportFolderPath { get; }
    }
}
