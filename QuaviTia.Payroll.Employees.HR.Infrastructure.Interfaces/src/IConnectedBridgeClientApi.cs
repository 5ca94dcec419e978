using System.Threading.Tasks;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.ConnectedBridge;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Interfaces;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces
{
    /// <summary>
    /// Interface defining methods for connected bridge endpoints
    /// </summary>
    public interface IConnectedBridgeClientApi
    {
        /// <summary>
        /// Provisions an account
        /// </summary>
        /// <param name="companyToRegister">A RegisterCompanyDto object containing data to register a company</param>
        /// <param name="authorisationToken">The authorization token to be sent in the header of the request</param>
        Task<IResult<ProvisionAccountResult>> RegisterCompanyAsync(RegisterCompanyDto companyToRegister, string authorisationToken);
    }
}
