using System;
using System.Collections.Generic;
using ESSClient.Client;
using ESSClient.Model;
using ESSClient.Helpers;

namespace ESSClient.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IP60sApi : IApiAccessor
    {
        #region Synchronous Operations
        /// <summary>
        /// Update
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="employmentId">Employment Identifier</param>
        /// <param name="p60Id">P60 Identifier</param>
        /// <returns></returns>
        void P60sCompaniesCompanyIdEmploymentsEmploymentIdP60sP60IdPatch(UpdateP60Request body, string authorization, LowerCaseString companyId, LowerCaseString employmentId, LowerCaseString p60Id);

        /// <summary>
        /// Update
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="employmentId">Employment Identifier</param>
        /// <param name="p60Id">P60 Identifier</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> P60sCompaniesCompanyIdEmploymentsEmploymentIdP60sP60IdPatchWithHttpInfo(UpdateP60Request body, string authorization, LowerCaseString companyId, LowerCaseString employmentId, LowerCaseString p60Id);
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
        /// <param name="orderBy">Sorting order for results: employeeName, dateAsc, dateDesc (optional)</param>
        /// <returns>P60ListResponse</returns>
        P60ListResponse P60sCompaniesCompanyIdP60sGet(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null, string orderBy = null);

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
        /// <param name="orderBy">Sorting order for results: employeeName, dateAsc, dateDesc (optional)</param>
        /// <returns>ApiResponse of P60ListResponse</returns>
        ApiResponse<P60ListResponse> P60sCompaniesCompanyIdP60sGetWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null, string orderBy = null);
        /// <summary>
        /// Create
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body">Max. 50 p60s per post</param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <returns>List&lt;CreateP60Request&gt;</returns>
        List<CreateP60Request> P60sCompaniesCompanyIdP60sPost(CompanyIdP60sBody body, string authorization, LowerCaseString companyId);

        /// <summary>
        /// Create
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body">Max. 50 p60s per post</param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <returns>ApiResponse of List&lt;CreateP60Request&gt;</returns>
        ApiResponse<List<CreateP60Request>> P60sCompaniesCompanyIdP60sPostWithHttpInfo(CompanyIdP60sBody body, string authorization, LowerCaseString companyId);
        #endregion Synchronous Operations
        #region Asynchronous Operations
        /// <summary>
        /// Update
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="employmentId">Employment Identifier</param>
        /// <param name="p60Id">P60 Identifier</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task P60sCompaniesCompanyIdEmploymentsEmploymentIdP60sP60IdPatchAsync(UpdateP60Request body, string authorization, LowerCaseString companyId, LowerCaseString employmentId, LowerCaseString p60Id);

        /// <summary>
        /// Update
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="employmentId">Employment Identifier</param>
        /// <param name="p60Id">P60 Identifier</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> P60sCompaniesCompanyIdEmploymentsEmploymentIdP60sP60IdPatchAsyncWithHttpInfo(UpdateP60Request body, string authorization, LowerCaseString companyId, LowerCaseString employmentId, LowerCaseString p60Id);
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
        /// <param name="orderBy">Sorting order for results: employeeName, dateAsc, dateDesc (optional)</param>
        /// <returns>Task of P60ListResponse</returns>
        System.Threading.Tasks.Task<P60ListResponse> P60sCompaniesCompanyIdP60sGetAsync(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null, string orderBy = null);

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
        /// <param name="orderBy">Sorting order for results: employeeName, dateAsc, dateDesc (optional)</param>
        /// <returns>Task of ApiResponse (P60ListResponse)</returns>
        System.Threading.Tasks.Task<ApiResponse<P60ListResponse>> P60sCompaniesCompanyIdP60sGetAsyncWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null, string orderBy = null);
        /// <summary>
        /// Create
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body">Max. 50 p60s per post</param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <returns>Task of List&lt;CreateP60Request&gt;</returns>
        System.Threading.Tasks.Task<List<CreateP60Request>> P60sCompaniesCompanyIdP60sPostAsync(CompanyIdP60sBody body, string authorization, LowerCaseString companyId);

        /// <summary>
        /// Create
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body">Max. 50 p60s per post</param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <returns>Task of ApiResponse (List&lt;CreateP60Request&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<CreateP60Request>>> P60sCompaniesCompanyIdP60sPostAsyncWithHttpInfo(CompanyIdP60sBody body, string authorization, LowerCaseString companyId);
        #endregion Asynchronous Operations
    }
}
