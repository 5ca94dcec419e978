using System;
using ESSClient.Client;
using ESSClient.Model;
using ESSClient.Helpers;

namespace ESSClient.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IEmployeeAbsenceApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Update
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="employeeAbsenceId">Employee Absence Identifier</param>
        /// <returns></returns>
        void CoreCompaniesCompanyIdEmployeeAbsencesEmployeeAbsenceIdPatch(UpdateEmployeeAbsenceRequest body, string authorization, LowerCaseString companyId, LowerCaseString employeeAbsenceId);

        /// <summary>
        /// Update
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="employeeAbsenceId">Employee Absence Identifier</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> CoreCompaniesCompanyIdEmployeeAbsencesEmployeeAbsenceIdPatchWithHttpInfo(UpdateEmployeeAbsenceRequest body, string authorization, LowerCaseString companyId, LowerCaseString employeeAbsenceId);
        /// <summary>
        /// Get Multiple
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="filter"> (optional)</param>
        /// <param name="maxPageSize">The maximum number of entries that should be returned. (optional)</param>
        /// <param name="nextToken">Token to return the next page of results. This parameter should be populated with the prevToken value if the results you are looking for are before the current result set. (optional)</param>
        /// <param name="prevToken">Token to return the previous page of results. This parameter should be populated with the nextToken value if the results you are looking for are after the current result set. (optional)</param>
        /// <returns>EmployeeAbsencesResponse</returns>
        EmployeeAbsencesResponse CoreCompaniesCompanyIdEmployeeAbsencesGet(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null);

        /// <summary>
        /// Get Multiple
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="filter"> (optional)</param>
        /// <param name="maxPageSize">The maximum number of entries that should be returned. (optional)</param>
        /// <param name="nextToken">Token to return the next page of results. This parameter should be populated with the prevToken value if the results you are looking for are before the current result set. (optional)</param>
        /// <param name="prevToken">Token to return the previous page of results. This parameter should be populated with the nextToken value if the results you are looking for are after the current result set. (optional)</param>
        /// <returns>ApiResponse of EmployeeAbsencesResponse</returns>
        ApiResponse<EmployeeAbsencesResponse> CoreCompaniesCompanyIdEmployeeAbsencesGetWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Update
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="employeeAbsenceId">Employee Absence Identifier</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task CoreCompaniesCompanyIdEmployeeAbsencesEmployeeAbsenceIdPatchAsync(UpdateEmployeeAbsenceRequest body, string authorization, LowerCaseString companyId, LowerCaseString employeeAbsenceId);

        /// <summary>
        /// Update
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="employeeAbsenceId">Employee Absence Identifier</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> CoreCompaniesCompanyIdEmployeeAbsencesEmployeeAbsenceIdPatchAsyncWithHttpInfo(UpdateEmployeeAbsenceRequest body, string authorization, LowerCaseString companyId, LowerCaseString employeeAbsenceId);
        /// <summary>
        /// Get Multiple
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="filter"> (optional)</param>
        /// <param name="maxPageSize">The maximum number of entries that should be returned. (optional)</param>
        /// <param name="nextToken">Token to return the next page of results. This parameter should be populated with the prevToken value if the results you are looking for are before the current result set. (optional)</param>
        /// <param name="prevToken">Token to return the previous page of results. This parameter should be populated with the nextToken value if the results you are looking for are after the current result set. (optional)</param>
        /// <returns>Task of EmployeeAbsencesResponse</returns>
        System.Threading.Tasks.Task<EmployeeAbsencesResponse> CoreCompaniesCompanyIdEmployeeAbsencesGetAsync(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null);

        /// <summary>
        /// Get Multiple
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="filter"> (optional)</param>
        /// <param name="maxPageSize">The maximum number of entries that should be returned. (optional)</param>
        /// <param name="nextToken">Token to return the next page of results. This parameter should be populated with the prevToken value if the results you are looking for are before the current result set. (optional)</param>
        /// <param name="prevToken">Token to return the previous page of results. This parameter should be populated with the nextToken value if the results you are looking for are after the current result set. (optional)</param>
        /// <returns>Task of ApiResponse (EmployeeAbsencesResponse)</returns>
        System.Threading.Tasks.Task<ApiResponse<EmployeeAbsencesResponse>> CoreCompaniesCompanyIdEmployeeAbsencesGetAsyncWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null);
        #endregion Asynchronous Operations
    }
}
