/*
 * Extends provider management with entry points that run exports and imports by provider name and
 * that read or update a provider's additional data items as key/value pairs.
 */
using System.Collections.Generic;

namespace SDK.DataProvision.Interfaces
{
    public interface IImportExportManager : IProviderManager
    {
        IBatchExportResult Export(ExportType ExportType, ExportOperation operation, FileType fileType, string providerName, string filePath, string logFolderPath = null);
        IImportResult Import(ImportType importType, FileType fileType, string providerName, string filePath);
        /// <summary>
        /// This overload takes a folder rather than a single file and returns a batch of import
        /// results.
        /// </summary>
        IBatchImportResult Import(string providerName, string folderPath);

        IEnumerable<KeyValuePair<string, string>> GetAdditionalDataItems(string providerName);
        IEnumerable<string> GetAdditionalDataItems(string providerName, string key);
        bool UpdateAdditionalDataItems(string providerName, IEnumerable<KeyValuePair<string, string>> additionalData );
    }
}
