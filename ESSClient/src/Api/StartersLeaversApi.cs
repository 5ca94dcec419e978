/*
 * Lists a company's starter and leaver records page by page and patches single records, all
 * through blocking calls. The two list operations share one shape: company id and authorization
 * are required, while filter, page size and the two paging tokens are optional query values that
 * are left out when null. Patches send an update model as a JSON body and return no data.
 */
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
            // A null or missing configuration falls back to Configuration.Default.
            Configuration = configuration ?? Configuration.Default;
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public Configuration Configuration { get; set; }

        public ExceptionFactory ExceptionFactory { get; set; }

        public String GetBasePath()
        {
            return Configuration.ApiClient.RestClient.BaseUrl?.ToString();
        }

        public ApiResponse<StartersResponse> StartersCompaniesCompanyIdStartersGetWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null)
        {
            // Each null optional is skipped and the filter goes out under the name $filter; for
            // example maxPageSize 50 with nothing else set adds only maxPageSize=50, formatted
            // with invariant culture.
            return new ApiCall(this, "StartersCompaniesCompanyIdStartersGet", Method.GET, "/starters/companies/{companyId}/starters").Path("companyId", companyId).Header("Authorization", authorization).Query("$filter", filter).Query("maxPageSize", maxPageSize).Query("nextToken", nextToken).Query("prevToken", prevToken)
                .Send<StartersResponse>();
        }

        public ApiResponse<Object> StartersCompaniesCompanyIdStartersStarterIdPatchWithHttpInfo(UpdateStarterRequest body, string authorization, LowerCaseString companyId, LowerCaseString starterId)
        {
            // Body, authorization, company id and starter id are checked in that order; the first
            // null one raises ApiException 400 before any request is made.
            return new ApiCall(this, "StartersCompaniesCompanyIdStartersStarterIdPatch", Method.PATCH, "/starters/companies/{companyId}/starters/{starterId}").Body(body).Header("Authorization", authorization).Path("companyId", companyId).Path("starterId", starterId)
                .Send<Object>();
        }

        public ApiResponse<LeaversResponse> LeaversCompaniesCompanyIdLeaversGetWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null)
        {
            // Same paging and filter handling as the starter list, on the leavers route and read
            // into LeaversResponse.
            return new ApiCall(this, "LeaversCompaniesCompanyIdLeaversGet", Method.GET, "/leavers/companies/{companyId}/leavers").Path("companyId", companyId).Header("Authorization", authorization).Query("$filter", filter).Query("maxPageSize", maxPageSize).Query("nextToken", nextToken).Query("prevToken", prevToken)
                .Send<LeaversResponse>();
        }

        public ApiResponse<Object> LeaversCompaniesCompanyIdLeaversLeaverIdPatchWithHttpInfo(UpdateLeaverRequest body, string authorization, LowerCaseString companyId, LowerCaseString leaverId)
        {
            // Data is null because the answer is read as Object; success is signalled only by no
            // exception being thrown.
            return new ApiCall(this, "LeaversCompaniesCompanyIdLeaversLeaverIdPatch", Method.PATCH, "/leavers/companies/{companyId}/leavers/{leaverId}").Body(body).Header("Authorization", authorization).Path("companyId", companyId).Path("leaverId", leaverId)
                .Send<Object>();
        }

    }
}
