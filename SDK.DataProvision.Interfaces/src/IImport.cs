/*
 * Runs one import of the file at a path for a given provider.
 */
namespace SDK.DataProvision.Interfaces
{
    public interface IImport
    {
        IImportResult PerformImport(IProvider provider, string filePath);
    }
}
