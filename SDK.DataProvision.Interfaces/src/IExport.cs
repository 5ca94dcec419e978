
/*
 * Declares an export identified by its ExportType; the generic form takes typed file data, file
 * info, provider and operation, and returns its per-file results as one batch.
 */
namespace SDK.DataProvision.Interfaces
{
    public interface IExport
    {
        ExportType ExportType { get; }
    }

    public interface IExport<THeaderFooter, TRecordData, TFile> : IExport where THeaderFooter: new() where TFile : class, IFileData<THeaderFooter, TRecordData>
    {
        IBatchExportResult PerformExport(TFile data, ExportFileInfo info, IProvider provider, ExportOperation operation, string outputFolderPath, string logFolderPath = null);
    }
}
