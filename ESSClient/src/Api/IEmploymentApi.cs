using System;
using ESSClient.Client;
using ESSClient.Model;
using ESSClient.Helpers;

namespace ESSClient.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IEmploymentApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Delete
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="employmentId">Employment Identifier</param>
        /// <param name="authorization">ESS Token</param>
        /// <returns></returns>
        void CoreCompaniesCompanyIdEmploymentsEmploymentIdDelete(LowerCaseString companyId, LowerCaseString employmentId, string authorization);

        /// <summary>
        /// Delete
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="employmentId">Employment Identifier</param>
        /// <param name="authorization">ESS Token</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> CoreCompaniesCompanyIdEmploymentsEmploymentIdDeleteWithHttpInfo(LowerCaseString companyId, LowerCaseString employmentId, string authorization);
        /// <summary>
        /// Get
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="employmentId">Employment Identifier</param>
        /// <param name="authorization">ESS Token</param>
        /// <returns>EmploymentResponse</returns>
        EmploymentResponse CoreCompaniesCompanyIdEmploymentsEmploymentIdGet(LowerCaseString companyId, LowerCaseString employmentId, string authorization);

        /// <summary>
        /// Get
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="employmentId">Employment Identifier</param>
        /// <param name="authorization">ESS Token</param>
        /// <returns>ApiResponse of EmploymentResponse</returns>
        ApiResponse<EmploymentResponse> CoreCompaniesCompanyIdEmploymentsEmploymentIdGetWithHttpInfo(LowerCaseString companyId, LowerCaseString employmentId, string authorization);
        /// <summary>
        /// Update
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="employmentId">Employment Identifier</param>
        /// <returns></returns>
        void CoreCompaniesCompanyIdEmploymentsEmploymentIdPatch(UpdateEmploymentRequest body, string authorization, LowerCaseString companyId, LowerCaseString employmentId);

        /// <summary>
        /// Update
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="employmentId">Employment Identifier</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> CoreCompaniesCompanyIdEmploymentsEmploymentIdPatchWithHttpInfo(UpdateEmploymentRequest body, string authorization, LowerCaseString companyId, LowerCaseString employmentId);
        /// <summary>
        /// Remove Service
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="employmentId">Employment Identifier</param>
        /// <returns>EmploymentResponse</returns>
        EmploymentResponse CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPatch(RemoveEmploymentServiceRequest body, string authorization, LowerCaseString companyId, LowerCaseString employmentId);

        /// <summary>
        /// Remove Service
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="employmentId">Employment Identifier</param>
        /// <returns>ApiResponse of EmploymentResponse</returns>
        ApiResponse<EmploymentResponse> CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPatchWithHttpInfo(RemoveEmploymentServiceRequest body, string authorization, LowerCaseString companyId, LowerCaseString employmentId);
        /// <summary>
        /// Add Service
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="employmentId">Employment Identifier</param>
        /// <returns>EmploymentResponse</returns>
        EmploymentResponse CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPost(AddEmploymentServiceRequest body, string authorization, LowerCaseString companyId, LowerCaseString employmentId);

        /// <summary>
        /// Add Service
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="employmentId">Employment Identifier</param>
        /// <returns>ApiResponse of EmploymentResponse</returns>
        ApiResponse<EmploymentResponse> CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPostWithHttpInfo(AddEmploymentServiceRequest body, string authorization, LowerCaseString companyId, LowerCaseString employmentId);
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
        /// <param name="orderBy">Sorting order for results: primaryEmployment, firstName, lastname, startDateAsc, startDateDesc, endDateAsc, endDateDesc, externalId (optional)</param>
        /// <returns>EmploymentsResponse</returns>
        EmploymentsResponse CoreCompaniesCompanyIdEmploymentsGet(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null, string orderBy = null);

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
        /// <param name="orderBy">Sorting order for results: primaryEmployment, firstName, lastname, startDateAsc, startDateDesc, endDateAsc, endDateDesc, externalId (optional)</param>
        /// <returns>ApiResponse of EmploymentsResponse</returns>
        ApiResponse<EmploymentsResponse> CoreCompaniesCompanyIdEmploymentsGetWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null, string orderBy = null);
        /// <summary>
        /// Create
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <returns>EmploymentResponse</returns>
        EmploymentResponse CoreCompaniesCompanyIdEmploymentsPost(CreateEmploymentRequest body, string authorization, LowerCaseString companyId);

        /// <summary>
        /// Create
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <returns>ApiResponse of EmploymentResponse</returns>
        ApiResponse<EmploymentResponse> CoreCompaniesCompanyIdEmploymentsPostWithHttpInfo(CreateEmploymentRequest body, string authorization, LowerCaseString companyId);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Delete
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="employmentId">Employment Identifier</param>
        /// <param name="authorization">ESS Token</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task CoreCompaniesCompanyIdEmploymentsEmploymentIdDeleteAsync(LowerCaseString companyId, LowerCaseString employmentId, string authorization);

        /// <summary>
        /// Delete
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="employmentId">Employment Identifier</param>
        /// <param name="authorization">ESS Token</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> CoreCompaniesCompanyIdEmploymentsEmploymentIdDeleteAsyncWithHttpInfo(LowerCaseString companyId, LowerCaseString employmentId, string authorization);
        /// <summary>
        /// Get
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="employmentId">Employment Identifier</param>
        /// <param name="authorization">ESS Token</param>
        /// <returns>Task of EmploymentResponse</returns>
        System.Threading.Tasks.Task<EmploymentResponse> CoreCompaniesCompanyIdEmploymentsEmploymentIdGetAsync(LowerCaseString companyId, LowerCaseString employmentId, string authorization);

        /// <summary>
        /// Get
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="employmentId">Employment Identifier</param>
        /// <param name="authorization">ESS Token</param>
        /// <returns>Task of ApiResponse (EmploymentResponse)</returns>
        System.Threading.Tasks.Task<ApiResponse<EmploymentResponse>> CoreCompaniesCompanyIdEmploymentsEmploymentIdGetAsyncWithHttpInfo(LowerCaseString companyId, LowerCaseString employmentId, string authorization);
        /// <summary>
        /// Update
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="employmentId">Employment Identifier</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task CoreCompaniesCompanyIdEmploymentsEmploymentIdPatchAsync(UpdateEmploymentRequest body, string authorization, LowerCaseString companyId, LowerCaseString employmentId);

        /// <summary>
        /// Update
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="employmentId">Employment Identifier</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> CoreCompaniesCompanyIdEmploymentsEmploymentIdPatchAsyncWithHttpInfo(UpdateEmploymentRequest body, string authorization, LowerCaseString companyId, LowerCaseString employmentId);
        /// <summary>
        /// Remove Service
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="employmentId">Employment Identifier</param>
        /// <returns>Task of EmploymentResponse</returns>
        System.Threading.Tasks.Task<EmploymentResponse> CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPatchAsync(RemoveEmploymentServiceRequest body, string authorization, LowerCaseString companyId, LowerCaseString employmentId);

        /// <summary>
        /// Remove Service
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="employmentId">Employment Identifier</param>
        /// <returns>Task of ApiResponse (EmploymentResponse)</returns>
        System.Threading.Tasks.Task<ApiResponse<EmploymentResponse>> CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPatchAsyncWithHttpInfo(RemoveEmploymentServiceRequest body, string authorization, LowerCaseString companyId, LowerCaseString employmentId);
        /// <summary>
        /// Add Service
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="employmentId">Employment Identifier</param>
        /// <returns>Task of EmploymentResponse</returns>
        System.Threading.Tasks.Task<EmploymentResponse> CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPostAsync(AddEmploymentServiceRequest body, string authorization, LowerCaseString companyId, LowerCaseString employmentId);

        /// <summary>
        /// Add Service
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="employmentId">Employment Identifier</param>
        /// <returns>Task of ApiResponse (EmploymentResponse)</returns>
        System.Threading.Tasks.Task<ApiResponse<EmploymentResponse>> CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPostAsyncWithHttpInfo(AddEmploymentServiceRequest body, string authorization, LowerCaseString companyId, LowerCaseString employmentId);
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
        /// <param name="orderBy">Sorting order for results: primaryEmployment, firstName, lastname, startDateAsc, startDateDesc, endDateAsc, endDateDesc, externalId (optional)</param>
        /// <returns>Task of EmploymentsResponse</returns>
        System.Threading.Tasks.Task<EmploymentsResponse> CoreCompaniesCompanyIdEmploymentsGetAsync(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null, string orderBy = null);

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
        /// <param name="orderBy">Sorting order for results: primaryEmployment, firstName, lastname, startDateAsc, startDateDesc, endDateAsc, endDateDesc, externalId (optional)</param>
        /// <returns>Task of ApiResponse (EmploymentsResponse)</returns>
        System.Threading.Tasks.Task<ApiResponse<EmploymentsResponse>> CoreCompaniesCompanyIdEmploymentsGetAsyncWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null, string orderBy = null);
        /// <summary>
        /// Create
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <returns>Task of EmploymentResponse</returns>
        System.Threading.Tasks.Task<EmploymentResponse> CoreCompaniesCompanyIdEmploymentsPostAsync(CreateEmploymentRequest body, string authorization, LowerCaseString companyId);

        /// <summary>
        /// Create
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <returns>Task of ApiResponse (EmploymentResponse)</returns>
        System.Threading.Tasks.Task<ApiResponse<EmploymentResponse>> CoreCompaniesCompanyIdEmploymentsPostAsyncWithHttpInfo(CreateEmploymentRequest body, string authorization, LowerCaseString companyId);
        #endregion Asynchronous Operations
    }
}
