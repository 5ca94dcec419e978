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
    public interface IPayslipsApi : IApiAccessor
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
        /// <summary>
        /// Update
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="payslipId">Payslip Identifier</param>
        /// <param name="employmentId">Employment Identifier</param>
        /// <returns></returns>
        void PayslipsCompaniesCompanyIdEmploymentsEmploymentIdPayslipsPayslipIdPatch(UpdatePayslipRequest body, string authorization, LowerCaseString companyId, LowerCaseString payslipId, LowerCaseString employmentId);

        /// <summary>
        /// Update
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="payslipId">Payslip Identifier</param>
        /// <param name="employmentId">Employment Identifier</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PayslipsCompaniesCompanyIdEmploymentsEmploymentIdPayslipsPayslipIdPatchWithHttpInfo(UpdatePayslipRequest body, string authorization, LowerCaseString companyId, LowerCaseString payslipId, LowerCaseString employmentId);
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
        /// <returns>PayslipListResponse</returns>
        PayslipListResponse PayslipsCompaniesCompanyIdPayslipsGet(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null, string orderBy = null);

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
        /// <returns>ApiResponse of PayslipListResponse</returns>
        ApiResponse<PayslipListResponse> PayslipsCompaniesCompanyIdPayslipsGetWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null, string orderBy = null);
        /// <summary>
        /// Create
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <returns>List&lt;Payslip&gt;</returns>
        List<Payslip> PayslipsCompaniesCompanyIdPayslipsPost(CreatePayslipsRequest body, string authorization, LowerCaseString companyId);

        /// <summary>
        /// Create
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <returns>ApiResponse of List&lt;Payslip&gt;</returns>
        ApiResponse<List<Payslip>> PayslipsCompaniesCompanyIdPayslipsPostWithHttpInfo(CreatePayslipsRequest body, string authorization, LowerCaseString companyId);
        /// <summary>
        /// Update
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="payslipsSettingsId">Payslips Identifier</param>
        /// <returns></returns>
        void PayslipsCompaniesCompanyIdSettingsPayslipsSettingsIdPatch(UpdatePayslipsSettingsRequest body, string authorization, LowerCaseString companyId, LowerCaseString payslipsSettingsId);

        /// <summary>
        /// Update
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="payslipsSettingsId">Payslips Identifier</param>
        /// <returns>ApiResponse of Object(void)</returns>
        ApiResponse<Object> PayslipsCompaniesCompanyIdSettingsPayslipsSettingsIdPatchWithHttpInfo(UpdatePayslipsSettingsRequest body, string authorization, LowerCaseString companyId, LowerCaseString payslipsSettingsId);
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
        /// <summary>
        /// Update
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="payslipId">Payslip Identifier</param>
        /// <param name="employmentId">Employment Identifier</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PayslipsCompaniesCompanyIdEmploymentsEmploymentIdPayslipsPayslipIdPatchAsync(UpdatePayslipRequest body, string authorization, LowerCaseString companyId, LowerCaseString payslipId, LowerCaseString employmentId);

        /// <summary>
        /// Update
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="payslipId">Payslip Identifier</param>
        /// <param name="employmentId">Employment Identifier</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PayslipsCompaniesCompanyIdEmploymentsEmploymentIdPayslipsPayslipIdPatchAsyncWithHttpInfo(UpdatePayslipRequest body, string authorization, LowerCaseString companyId, LowerCaseString payslipId, LowerCaseString employmentId);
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
        /// <returns>Task of PayslipListResponse</returns>
        System.Threading.Tasks.Task<PayslipListResponse> PayslipsCompaniesCompanyIdPayslipsGetAsync(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null, string orderBy = null);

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
        /// <returns>Task of ApiResponse (PayslipListResponse)</returns>
        System.Threading.Tasks.Task<ApiResponse<PayslipListResponse>> PayslipsCompaniesCompanyIdPayslipsGetAsyncWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null, string orderBy = null);
        /// <summary>
        /// Create
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <returns>Task of List&lt;Payslip&gt;</returns>
        System.Threading.Tasks.Task<List<Payslip>> PayslipsCompaniesCompanyIdPayslipsPostAsync(CreatePayslipsRequest body, string authorization, LowerCaseString companyId);

        /// <summary>
        /// Create
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <returns>Task of ApiResponse (List&lt;Payslip&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<Payslip>>> PayslipsCompaniesCompanyIdPayslipsPostAsyncWithHttpInfo(CreatePayslipsRequest body, string authorization, LowerCaseString companyId);
        /// <summary>
        /// Update
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="payslipsSettingsId">Payslips Identifier</param>
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task PayslipsCompaniesCompanyIdSettingsPayslipsSettingsIdPatchAsync(UpdatePayslipsSettingsRequest body, string authorization, LowerCaseString companyId, LowerCaseString payslipsSettingsId);

        /// <summary>
        /// Update
        /// </summary>
        /// <exception cref="ESSClient.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="body"></param>
        /// <param name="authorization">ESS Token</param>
        /// <param name="companyId">Company Identifier</param>
        /// <param name="payslipsSettingsId">Payslips Identifier</param>
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> PayslipsCompaniesCompanyIdSettingsPayslipsSettingsIdPatchAsyncWithHttpInfo(UpdatePayslipsSettingsRequest body, string authorization, LowerCaseString companyId, LowerCaseString payslipsSettingsId);
        #endregion Asynchronous Operations
    }
}
