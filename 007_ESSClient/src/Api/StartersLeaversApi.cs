using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;
using ESSClient.Client;
using ESSClient.Model;
using ESSClient.Helpers;

namespace ESSClient.Api
{
    /// <summary>
    /// Starter and leaver forms employees have filled in on the portal.
    /// </summary>
    public partial class StartersLeaversApi : IStartersLeaversApi
    {
        /// <summary>
        /// An instance bound to the portal at the given base address; answers of status 400 and
        /// above throw <see cref="ApiException"/>.
        /// </summary>
        public StartersLeaversApi(String basePath)
        {
            Configuration = new Configuration(basePath);
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public StartersLeaversApi(Configuration configuration = null)
        {
            Configuration = configuration ?? Configuration.Default;
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public Configuration Configuration { get; set; }

        public ExceptionFactory ExceptionFactory { get; set; }

        public String GetBasePath()
        {
            return Configuration.ApiClient.RestClient.BaseUrl?.ToString();
        }

        public StartersResponse StartersCompaniesCompanyIdStartersGet(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null)
        {
            return StartersCompaniesCompanyIdStartersGetWithHttpInfo(companyId, authorization, filter, maxPageSize, nextToken, prevToken).Data;
        }

        public ApiResponse<StartersResponse> StartersCompaniesCompanyIdStartersGetWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null)
        {
            return new ApiCall(this, "StartersCompaniesCompanyIdStartersGet", Method.GET, "/starters/companies/{companyId}/starters").Path("companyId", companyId).Header("Authorization", authorization).Query("$filter", filter).Query("maxPageSize", maxPageSize).Query("nextToken", nextToken).Query("prevToken", prevToken)
                .Send<StartersResponse>();
        }

        public async Task<StartersResponse> StartersCompaniesCompanyIdStartersGetAsync(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null)
        {
            return (await StartersCompaniesCompanyIdStartersGetAsyncWithHttpInfo(companyId, authorization, filter, maxPageSize, nextToken, prevToken)).Data;
        }

        public async Task<ApiResponse<StartersResponse>> StartersCompaniesCompanyIdStartersGetAsyncWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null)
        {
            return await new ApiCall(this, "StartersCompaniesCompanyIdStartersGet", Method.GET, "/starters/companies/{companyId}/starters").Path("companyId", companyId).Header("Authorization", authorization).Query("$filter", filter).Query("maxPageSize", maxPageSize).Query("nextToken", nextToken).Query("prevToken", prevToken)
                .SendAsync<StartersResponse>();
        }

        public void StartersCompaniesCompanyIdStartersStarterIdPatch(UpdateStarterRequest body, string authorization, LowerCaseString companyId, LowerCaseString starterId)
        {
            StartersCompaniesCompanyIdStartersStarterIdPatchWithHttpInfo(body, authorization, companyId, starterId);
        }

        public ApiResponse<Object> StartersCompaniesCompanyIdStartersStarterIdPatchWithHttpInfo(UpdateStarterRequest body, string authorization, LowerCaseString companyId, LowerCaseString starterId)
        {
            return new ApiCall(this, "StartersCompaniesCompanyIdStartersStarterIdPatch", Method.PATCH, "/starters/companies/{companyId}/starters/{starterId}").Body(body).Header("Authorization", authorization).Path("companyId", companyId).Path("starterId", starterId)
                .Send<Object>();
        }

        public async Task StartersCompaniesCompanyIdStartersStarterIdPatchAsync(UpdateStarterRequest body, string authorization, LowerCaseString companyId, LowerCaseString starterId)
        {
            await StartersCompaniesCompanyIdStartersStarterIdPatchAsyncWithHttpInfo(body, authorization, companyId, starterId);
        }

        public async Task<ApiResponse<Object>> StartersCompaniesCompanyIdStartersStarterIdPatchAsyncWithHttpInfo(UpdateStarterRequest body, string authorization, LowerCaseString companyId, LowerCaseString starterId)
        {
            return await new ApiCall(this, "StartersCompaniesCompanyIdStartersStarterIdPatch", Method.PATCH, "/starters/companies/{companyId}/starters/{starterId}").Body(body).Header("Authorization", authorization).Path("companyId", companyId).Path("starterId", starterId)
                .SendAsync<Object>();
        }

        public LeaversResponse LeaversCompaniesCompanyIdLeaversGet(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null)
        {
            return LeaversCompaniesCompanyIdLeaversGetWithHttpInfo(companyId, authorization, filter, maxPageSize, nextToken, prevToken).Data;
        }

        public ApiResponse<LeaversResponse> LeaversCompaniesCompanyIdLeaversGetWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null)
        {
            return new ApiCall(this, "LeaversCompaniesCompanyIdLeaversGet", Method.GET, "/leavers/companies/{companyId}/leavers").Path("companyId", companyId).Header("Authorization", authorization).Query("$filter", filter).Query("maxPageSize", maxPageSize).Query("nextToken", nextToken).Query("prevToken", prevToken)
                .Send<LeaversResponse>();
        }

        public async Task<LeaversResponse> LeaversCompaniesCompanyIdLeaversGetAsync(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null)
        {
            return (await LeaversCompaniesCompanyIdLeaversGetAsyncWithHttpInfo(companyId, authorization, filter, maxPageSize, nextToken, prevToken)).Data;
        }

        public async Task<ApiResponse<LeaversResponse>> LeaversCompaniesCompanyIdLeaversGetAsyncWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null)
        {
            return await new ApiCall(this, "LeaversCompaniesCompanyIdLeaversGet", Method.GET, "/leavers/companies/{companyId}/leavers").Path("companyId", companyId).Header("Authorization", authorization).Query("$filter", filter).Query("maxPageSize", maxPageSize).Query("nextToken", nextToken).Query("prevToken", prevToken)
                .SendAsync<LeaversResponse>();
        }

        public void LeaversCompaniesCompanyIdLeaversLeaverIdPatch(UpdateLeaverRequest body, string authorization, LowerCaseString companyId, LowerCaseString leaverId)
        {
            LeaversCompaniesCompanyIdLeaversLeaverIdPatchWithHttpInfo(body, authorization, companyId, leaverId);
        }

        public ApiResponse<Object> LeaversCompaniesCompanyIdLeaversLeaverIdPatchWithHttpInfo(UpdateLeaverRequest body, string authorization, LowerCaseString companyId, LowerCaseString leaverId)
        {
            return new ApiCall(this, "LeaversCompaniesCompanyIdLeaversLeaverIdPatch", Method.PATCH, "/leavers/companies/{companyId}/leavers/{leaverId}").Body(body).Header("Authorization", authorization).Path("companyId", companyId).Path("leaverId", leaverId)
                .Send<Object>();
        }

        public async Task LeaversCompaniesCompanyIdLeaversLeaverIdPatchAsync(UpdateLeaverRequest body, string authorization, LowerCaseString companyId, LowerCaseString leaverId)
        {
            await LeaversCompaniesCompanyIdLeaversLeaverIdPatchAsyncWithHttpInfo(body, authorization, companyId, leaverId);
        }

        public async Task<ApiResponse<Object>> LeaversCompaniesCompanyIdLeaversLeaverIdPatchAsyncWithHttpInfo(UpdateLeaverRequest body, string authorization, LowerCaseString companyId, LowerCaseString leaverId)
        {
            return await new ApiCall(this, "LeaversCompaniesCompanyIdLeaversLeaverIdPatch", Method.PATCH, "/leavers/companies/{companyId}/leavers/{leaverId}").Body(body).Header("Authorization", authorization).Path("companyId", companyId).Path("leaverId", leaverId)
                .SendAsync<Object>();
        }
    }
}
