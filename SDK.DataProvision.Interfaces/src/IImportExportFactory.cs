/*
 * Creates an export typed by the file data it accepts, for an export type, file type and provider,
 * or an import for an import type.
 */
namespace SDK.DataProvision.Interfaces
{
    public interface IImportExportFactory
    {
        IExport<THeaderFooter, TRecordData, TFile> CreateExport<THeaderFooter, TRecordData, TFile>(ExportType type, FileType fileType, IProvider provider) where THeaderFooter : new() where TFile : class, IFileData<THeaderFooter, TRecordData>;
        IImport CreateImport(ImportType type, FileType fileType, IProvider provider);
    }
}
