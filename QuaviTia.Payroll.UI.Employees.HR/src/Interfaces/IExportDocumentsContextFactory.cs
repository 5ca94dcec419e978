/*
 * Returns the export documents context for a given user id.
 */
namespace QuaviTia.Payroll.UI.Employees.HR.Interfaces
{
	public interface IExportDocumentsContextFactory
	{
		IExportDocumentsContext GetContext(string userId);
	}
}
