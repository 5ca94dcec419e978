using System;
using ESSClient.Client;
using ESSClient.Model;
using ESSClient.Helpers;

namespace ESSClient.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IEmployeeUpdateApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Update
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="employeeUpdateId">Employee Update Identifier</param>
        /// <returns></returns>
        void CoreCompaniesCompanyIdEmployeeUpdatesEmployeeUpdateIdPatch(UpdateEmployeeUpdateRequest body, string authorization, string companyId, string employeeUpdateId);

        /// <summary>
        /// Update
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="employeeUpdateId">Employee Update Identifier</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> CoreCompaniesCompanyIdEmployeeUpdatesEmployeeUpdateIdPatchWithHttpInfo(UpdateEmployeeUpdateRequest body, string authorization, string companyId, string employeeUpdateId);
        /// <summary>
        /// Get
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="filter"> (optional)</param>
        /// <param name="maxPageSize">The maximum number of entries that should be returned. (optional)</param>
        /// <param name="nextToken">Token to return the next page of results. This parameter should be populated with the prevToken value if the results you are looking for are before the current result set. (optional)</param>
        /// <param name="prevToken">Token to return the previous page of results. This parameter should be populated with the nextToken value if the results you are looking for are after the current result set. (optional)</param>
        /// <returns>EmployeeUpdatesResponse</returns>
        EmployeeUpdatesResponse CoreCompaniesCompanyIdEmployeeUpdatesGet(string companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null);

        /// <summary>
        /// Get
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="filter"> (optional)</param>
        /// <param name="maxPageSize">The maximum number of entries that should be returned. (optional)</param>
        /// <param name="nextToken">Token to return the next page of results. This parameter should be populated with the prevToken value if the results you are looking for are before the current result set. (optional)</param>
        /// <param name="prevToken">Token to return the previous page of results. This parameter should be populated with the nextToken value if the results you are looking for are after the current result set. (optional)</param>
        /// <returns>ApiResponse of EmployeeUpdatesResponse</returns>
        ApiResponse<EmployeeUpdatesResponse> CoreCompaniesCompanyIdEmployeeUpdatesGetWithHttpInfo(string companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Update
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="employeeUpdateId">Employee Update Identifier</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task CoreCompaniesCompanyIdEmployeeUpdatesEmployeeUpdateIdPatchAsync(UpdateEmployeeUpdateRequest body, string authorization, string companyId, string employeeUpdateId);

        /// <summary>
        /// Update
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="employeeUpdateId">Employee Update Identifier</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> CoreCompaniesCompanyIdEmployeeUpdatesEmployeeUpdateIdPatchAsyncWithHttpInfo(UpdateEmployeeUpdateRequest body, string authorization, string companyId, string employeeUpdateId);
        /// <summary>
        /// Get
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="filter"> (optional)</param>
        /// <param name="maxPageSize">The maximum number of entries that should be returned. (optional)</param>
        /// <param name="nextToken">Token to return the next page of results. This parameter should be populated with the prevToken value if the results you are looking for are before the current result set. (optional)</param>
        /// <param name="prevToken">Token to return the previous page of results. This parameter should be populated with the nextToken value if the results you are looking for are after the current result set. (optional)</param>
        /// <returns>Task of EmployeeUpdatesResponse</returns>
        System.Threading.Tasks.Task<EmployeeUpdatesResponse> CoreCompaniesCompanyIdEmployeeUpdatesGetAsync(string companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null);

        /// <summary>
        /// Get
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="filter"> (optional)</param>
        /// <param name="maxPageSize">The maximum number of entries that should be returned. (optional)</param>
        /// <param name="nextToken">Token to return the next page of results. This parameter should be populated with the prevToken value if the results you are looking for are before the current result set. (optional)</param>
        /// <param name="prevToken">Token to return the previous page of results. This parameter should be populated with the nextToken value if the results you are looking for are after the current result set. (optional)</param>
        /// <returns>Task of ApiResponse (EmployeeUpdatesResponse)</returns>
        System.Threading.Tasks.Task<ApiResponse<EmployeeUpdatesResponse>> CoreCompaniesCompanyIdEmployeeUpdatesGetAsyncWithHttpInfo(string companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null);
        #endregion Asynchronous Operations
    }
}
