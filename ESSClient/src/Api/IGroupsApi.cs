using ESSClient.Client;
using ESSClient.Model;
using ESSClient.Helpers;

namespace ESSClient.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IGroupsApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Find By Company
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="authorization">ESS Token</param>
        /// <returns>CompanyGroupsResponse</returns>
        CompanyGroupsResponse CoreCompaniesCompanyIdGroupsGet(LowerCaseString companyId, string authorization);

        /// <summary>
        /// Find By Company
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="authorization">ESS Token</param>
        /// <returns>ApiResponse of CompanyGroupsResponse</returns>
        ApiResponse<CompanyGroupsResponse> CoreCompaniesCompanyIdGroupsGetWithHttpInfo(LowerCaseString companyId, string authorization);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Find By Company
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="authorization">ESS Token</param>
        /// <returns>Task of CompanyGroupsResponse</returns>
        System.Threading.Tasks.Task<CompanyGroupsResponse> CoreCompaniesCompanyIdGroupsGetAsync(LowerCaseString companyId, string authorization);

        /// <summary>
        /// Find By Company
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="authorization">ESS Token</param>
        /// <returns>Task of ApiResponse (CompanyGroupsResponse)</returns>
        System.Threading.Tasks.Task<ApiResponse<CompanyGroupsResponse>> CoreCompaniesCompanyIdGroupsGetAsyncWithHttpInfo(LowerCaseString companyId, string authorization);
        #endregion Asynchronous Operations
    }
}
