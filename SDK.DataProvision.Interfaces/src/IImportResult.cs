
/*
 * Adds the import type and the imported data to the common outcome.
 */
namespace SDK.DataProvision.Interfaces
{
    public interface IImportResult : IImportExportResult
    {
        ImportType ImportType { get; }
        object Data { get; }
    }
}
