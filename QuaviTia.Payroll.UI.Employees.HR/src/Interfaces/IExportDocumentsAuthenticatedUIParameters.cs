using QuaviTia.Payroll.UI.Common.Parameters;

namespace QuaviTia.Payroll.UI.Employees.HR.Interfaces
{
    /// <summary>
    /// The export documents screens' parameters once the user has signed in to the online
    /// services.
    /// </summary>
    public interface IExportDocumentsAuthenticatedUIParameters : IExportDocumentsUIParameters, IAuthenticatedUIParameters
    {
    }
}
