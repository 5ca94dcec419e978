using System.Collections.Generic;
using System.Drawing;

namespace SDK.DataProvision.Interfaces
{
    /// <summary>
    /// A plug-in for one pension provider: which formats and operations it supports, and the
    /// builders, validators and CSV maps for each one.
    /// </summary>
    public interface IProvider
    {
        string ProviderName { get; }
        System.Uri ProviderWebsiteUrl { get; }
        System.Uri ProviderUploadUrl { get; }
        Bitmap ProviderLogoImage { get; }
        IList<FileType> SupportedFileTypes();
        IList<ExportType> SupportedExportTypes();
        IList<ImportType> SupportedImportTypes();
        /// <summary>
        /// Requested per export type; T must be the file data class that this provider uses for
        /// that type.
        /// </summary>
        IDataBuilder<T> GetDataBuilder<T>(ExportType exportType) where T : IFileData;
        IDataValidator<T> GetDataValidator<T>(ExportType exportType) where T : IFileData;
        IDataValidator<T> GetDataValidator<T>(ImportType importType) where T : IFileData;
        IFileMap GetCSVFileMap(ExportType exportType);
        IFileMap GetCSVFileMap(ImportType importType);
        IList<ImportFileInfo> GetImportFileInfo(string folderPath);
        IEnumerable<ExportFileInfo> GetSupportedExportFileInfo();

        // Indicates whether the provider implementation will provide <ImportType incoming> <-> <IFile concrete class> mappings for the FilePath param in IImport.PerformImport()
        bool SupportsImportFileNameIdentification { get; }

        // To provide a means of indicating unique functionality for a provider. An example would be a (CSV) FileHelper providing an alternative to the specifying the CSV class mapping in an external assembly
        IEnumerable<string> SupportedFeatures { get; }

        //The purpose of this is to provide the ability to validate individual values at any time during an application, for example as XSD is validated. It doesn't require a FileData object
        T GetContextFreeValidator<T>() where T : class, IContextFreeValidator;
    }
}
