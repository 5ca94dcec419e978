/*
 * Requires upload items to expose a read-only string Id.
 */
namespace ExportDocuments.AppServices.Interfaces.DTOs.ESS_Service_Objects
{
    public interface IUploadInsertItem
    {
        string Id { get; }
    }
}
