/*
 * Lists, creates and patches the P60 records of a company's employments through the portal's REST
 * service. Every operation has four methods. The WithHttpInfo one builds an ApiCall from the HTTP
 * method and path template, adds body, header, path and query parts, and sends it, and its Async
 * twin does the same with SendAsync. The plain forms return only Data, or nothing for PATCH. All
 * requests use the instance's Configuration and carry the caller's authorization string as the
 * Authorization header.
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
    /// P60 certificates of a company's employments.
    /// </summary>
    public partial class P60sApi : IP60sApi
    {
        /// <summary>
        /// An instance bound to the portal at the given base address; answers of status 400 and
        /// above throw <see cref="ApiException"/>.
        /// </summary>
        public P60sApi(String basePath)
        {
            // Each instance built this way holds its own Configuration, not the shared default.
            Configuration = new Configuration(basePath);
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// A null or omitted configuration means the shared Configuration.Default is used.
        /// </summary>
        public P60sApi(Configuration configuration = null)
        {
            Configuration = configuration ?? Configuration.Default;
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public Configuration Configuration { get; set; }

        public ExceptionFactory ExceptionFactory { get; set; }

        public String GetBasePath()
        {
            // Null when the RestClient has no BaseUrl.
            return Configuration.ApiClient.RestClient.BaseUrl?.ToString();
        }

        public void P60sCompaniesCompanyIdEmploymentsEmploymentIdP60sP60IdPatch(UpdateP60Request body, string authorization, LowerCaseString companyId, LowerCaseString employmentId, LowerCaseString p60Id)
        {
            // The ApiResponse is discarded. Callers that need the status should use the
            // WithHttpInfo form.
            P60sCompaniesCompanyIdEmploymentsEmploymentIdP60sP60IdPatchWithHttpInfo(body, authorization, companyId, employmentId, p60Id);
        }

        public ApiResponse<Object> P60sCompaniesCompanyIdEmploymentsEmploymentIdP60sP60IdPatchWithHttpInfo(UpdateP60Request body, string authorization, LowerCaseString companyId, LowerCaseString employmentId, LowerCaseString p60Id)
        {
            // Each of the three Path calls names the placeholder it fills in the template:
            // companyId, employmentId and p60Id. The reply is read as Object because this method
            // returns no typed data.
            return new ApiCall(this, "P60sCompaniesCompanyIdEmploymentsEmploymentIdP60sP60IdPatch", Method.PATCH, "/p60s/companies/{companyId}/employments/{employmentId}/p60s/{p60Id}").Body(body).Header("Authorization", authorization).Path("companyId", companyId).Path("employmentId", employmentId).Path("p60Id", p60Id)
                .Send<Object>();
        }

        public async Task P60sCompaniesCompanyIdEmploymentsEmploymentIdP60sP60IdPatchAsync(UpdateP60Request body, string authorization, LowerCaseString companyId, LowerCaseString employmentId, LowerCaseString p60Id)
        {
            // Awaited so the Task completes only after the request does; the ApiResponse is then
            // dropped.
            await P60sCompaniesCompanyIdEmploymentsEmploymentIdP60sP60IdPatchAsyncWithHttpInfo(body, authorization, companyId, employmentId, p60Id);
        }

        public async Task<ApiResponse<Object>> P60sCompaniesCompanyIdEmploymentsEmploymentIdP60sP60IdPatchAsyncWithHttpInfo(UpdateP60Request body, string authorization, LowerCaseString companyId, LowerCaseString employmentId, LowerCaseString p60Id)
        {
            // This is the same request as the synchronous patch, sent with SendAsync.
            return await new ApiCall(this, "P60sCompaniesCompanyIdEmploymentsEmploymentIdP60sP60IdPatch", Method.PATCH, "/p60s/companies/{companyId}/employments/{employmentId}/p60s/{p60Id}").Body(body).Header("Authorization", authorization).Path("companyId", companyId).Path("employmentId", employmentId).Path("p60Id", p60Id)
                .SendAsync<Object>();
        }

        public P60ListResponse P60sCompaniesCompanyIdP60sGet(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null, string orderBy = null)
        {
            // Returns just the P60ListResponse. Use the WithHttpInfo form to keep the whole
            // ApiResponse.
            return P60sCompaniesCompanyIdP60sGetWithHttpInfo(companyId, authorization, filter, maxPageSize, nextToken, prevToken, orderBy).Data;
        }

        public ApiResponse<P60ListResponse> P60sCompaniesCompanyIdP60sGetWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null, string orderBy = null)
        {
            // The filter goes out as the query parameter $filter, while maxPageSize, nextToken,
            // prevToken and orderBy keep their own names. All five default to null.
            return new ApiCall(this, "P60sCompaniesCompanyIdP60sGet", Method.GET, "/p60s/companies/{companyId}/p60s").Path("companyId", companyId).Header("Authorization", authorization).Query("$filter", filter).Query("maxPageSize", maxPageSize).Query("nextToken", nextToken).Query("prevToken", prevToken).Query("orderBy", orderBy)
                .Send<P60ListResponse>();
        }

        public async Task<P60ListResponse> P60sCompaniesCompanyIdP60sGetAsync(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null, string orderBy = null)
        {
            // The parentheses make Data read from the awaited ApiResponse rather than from the
            // Task.
            return (await P60sCompaniesCompanyIdP60sGetAsyncWithHttpInfo(companyId, authorization, filter, maxPageSize, nextToken, prevToken, orderBy)).Data;
        }

        public async Task<ApiResponse<P60ListResponse>> P60sCompaniesCompanyIdP60sGetAsyncWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null, string orderBy = null)
        {
            // Builds the same request as the synchronous list read, parameter for parameter, and
            // awaits SendAsync.
            return await new ApiCall(this, "P60sCompaniesCompanyIdP60sGet", Method.GET, "/p60s/companies/{companyId}/p60s").Path("companyId", companyId).Header("Authorization", authorization).Query("$filter", filter).Query("maxPageSize", maxPageSize).Query("nextToken", nextToken).Query("prevToken", prevToken).Query("orderBy", orderBy)
                .SendAsync<P60ListResponse>();
        }

        public List<CreateP60Request> P60sCompaniesCompanyIdP60sPost(CompanyIdP60sBody body, string authorization, LowerCaseString companyId)
        {
            return P60sCompaniesCompanyIdP60sPostWithHttpInfo(body, authorization, companyId).Data;
        }

        public ApiResponse<List<CreateP60Request>> P60sCompaniesCompanyIdP60sPostWithHttpInfo(CompanyIdP60sBody body, string authorization, LowerCaseString companyId)
        {
            // The body goes in as a CompanyIdP60sBody, and the reply is read as
            // List<CreateP60Request>, so callers get back objects of that request type.
            return new ApiCall(this, "P60sCompaniesCompanyIdP60sPost", Method.POST, "/p60s/companies/{companyId}/p60s").Body(body).Header("Authorization", authorization).Path("companyId", companyId)
                .Send<List<CreateP60Request>>();
        }

        public async Task<List<CreateP60Request>> P60sCompaniesCompanyIdP60sPostAsync(CompanyIdP60sBody body, string authorization, LowerCaseString companyId)
        {
            return (await P60sCompaniesCompanyIdP60sPostAsyncWithHttpInfo(body, authorization, companyId)).Data;
        }

        public async Task<ApiResponse<List<CreateP60Request>>> P60sCompaniesCompanyIdP60sPostAsyncWithHttpInfo(CompanyIdP60sBody body, string authorization, LowerCaseString companyId)
        {
            // This is the same request as the synchronous POST, awaited through SendAsync.
            return await new ApiCall(this, "P60sCompaniesCompanyIdP60sPost", Method.POST, "/p60s/companies/{companyId}/p60s").Body(body).Header("Authorization", authorization).Path("companyId", companyId)
                .SendAsync<List<CreateP60Request>>();
        }
    }
}
