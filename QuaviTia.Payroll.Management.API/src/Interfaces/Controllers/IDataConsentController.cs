#region

using System.Threading.Tasks;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Management.API.Dto;

#endregion

namespace QuaviTia.Payroll.Management.API.Interfaces.Controllers;

/// <summary>
///     Controller for working with Data Consents
/// </summary>
public interface IDataConsentController : IManagementBaseController
{
    /// <summary>
    ///     the consents for the active payroll user
    /// </summary>
    Task<IResult<DataConsentDto>> GetConsentAsync();

    /// <summary>
    ///     Amends an existing consent for the active payroll user
    /// </summary>
    Task<IResult> AmendConsentAsync(DataConsentDto dataConsentDto);
}
