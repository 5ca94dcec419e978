/*
 * Produces the export documents context for a given user ID string.
 */
namespace QuaviTia.Payroll.UI.ExportDocuments.Interfaces
{
    public interface IExportDocumentsContextFactory
    {
        IExportDocumentsContext GetContext(string userId);
    }
}
