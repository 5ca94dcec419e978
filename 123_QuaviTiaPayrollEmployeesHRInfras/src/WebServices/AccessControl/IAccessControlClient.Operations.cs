using CalbeTro.Payroll.Business.Reporting.Core.Services.Erm;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.AccessControl
{
    /// <summary>
    /// The access control service's client; the product registers it for the HR module but calls
    /// none of the service's operations.
    /// </summary>
    public partial interface IAccessControlClient : IAtlasClient
    {
    }
}
