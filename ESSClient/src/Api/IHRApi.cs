using ESSClient.Client;
using ESSClient.Model;
using ESSClient.Helpers;

namespace ESSClient.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IHRApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Get Settings
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="filter"> (optional)</param>
        /// <returns>SettingsResponse</returns>
        SettingsResponse CoreCompaniesCompanyIdSettingsGet(LowerCaseString companyId, string authorization, string filter = null);

        /// <summary>
        /// Get Settings
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="filter"> (optional)</param>
        /// <returns>ApiResponse of SettingsResponse</returns>
        ApiResponse<SettingsResponse> CoreCompaniesCompanyIdSettingsGetWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Get Settings
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="filter"> (optional)</param>
        /// <returns>Task of SettingsResponse</returns>
        System.Threading.Tasks.Task<SettingsResponse> CoreCompaniesCompanyIdSettingsGetAsync(LowerCaseString companyId, string authorization, string filter = null);

        /// <summary>
        /// Get Settings
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="filter"> (optional)</param>
        /// <returns>Task of ApiResponse (SettingsResponse)</returns>
        System.Threading.Tasks.Task<ApiResponse<SettingsResponse>> CoreCompaniesCompanyIdSettingsGetAsyncWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null);
        #endregion Asynchronous Operations
    }
}
