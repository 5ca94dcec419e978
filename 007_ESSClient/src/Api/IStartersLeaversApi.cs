using System;
using System.Collections.Generic;
using ESSClient.Client;
using ESSClient.Model;
using ESSClient.Helpers;

namespace ESSClient.Api
{
    /// <summary>
    /// Starter and leaver forms employees have filled in on the portal.
    /// </summary>
    public interface IStartersLeaversApi : IApiAccessor
    {
        StartersResponse StartersCompaniesCompanyIdStartersGet(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null);
        ApiResponse<StartersResponse> StartersCompaniesCompanyIdStartersGetWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null);
        System.Threading.Tasks.Task<StartersResponse> StartersCompaniesCompanyIdStartersGetAsync(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null);
        System.Threading.Tasks.Task<ApiResponse<StartersResponse>> StartersCompaniesCompanyIdStartersGetAsyncWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null);
        void StartersCompaniesCompanyIdStartersStarterIdPatch(UpdateStarterRequest body, string authorization, LowerCaseString companyId, LowerCaseString starterId);
        ApiResponse<Object> StartersCompaniesCompanyIdStartersStarterIdPatchWithHttpInfo(UpdateStarterRequest body, string authorization, LowerCaseString companyId, LowerCaseString starterId);
        System.Threading.Tasks.Task StartersCompaniesCompanyIdStartersStarterIdPatchAsync(UpdateStarterRequest body, string authorization, LowerCaseString companyId, LowerCaseString starterId);
        System.Threading.Tasks.Task<ApiResponse<Object>> StartersCompaniesCompanyIdStartersStarterIdPatchAsyncWithHttpInfo(UpdateStarterRequest body, string authorization, LowerCaseString companyId, LowerCaseString starterId);
        LeaversResponse LeaversCompaniesCompanyIdLeaversGet(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null);
        ApiResponse<LeaversResponse> LeaversCompaniesCompanyIdLeaversGetWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null);
        System.Threading.Tasks.Task<LeaversResponse> LeaversCompaniesCompanyIdLeaversGetAsync(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null);
        System.Threading.Tasks.Task<ApiResponse<LeaversResponse>> LeaversCompaniesCompanyIdLeaversGetAsyncWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null);
        void LeaversCompaniesCompanyIdLeaversLeaverIdPatch(UpdateLeaverRequest body, string authorization, LowerCaseString companyId, LowerCaseString leaverId);
        ApiResponse<Object> LeaversCompaniesCompanyIdLeaversLeaverIdPatchWithHttpInfo(UpdateLeaverRequest body, string authorization, LowerCaseString companyId, LowerCaseString leaverId);
        System.Threading.Tasks.Task LeaversCompaniesCompanyIdLeaversLeaverIdPatchAsync(UpdateLeaverRequest body, string authorization, LowerCaseString companyId, LowerCaseString leaverId);
        System.Threading.Tasks.Task<ApiResponse<Object>> LeaversCompaniesCompanyIdLeaversLeaverIdPatchAsyncWithHttpInfo(UpdateLeaverRequest body, string authorization, LowerCaseString companyId, LowerCaseString leaverId);
    }
}
