/*
 * Reads company settings, and lists, creates and patches payslips and payslip settings, through
 * the portal's REST service. For every operation, a WithHttpInfo method builds an ApiCall from the
 * HTTP method and path template, adds the body, Authorization header, path and query parts, and
 * sends it. The Async twin awaits SendAsync instead, and the plain forms return just Data, or
 * nothing for PATCH calls. All requests go through the Configuration on the instance. The settings
 * read sends the same request as the one in HRApi, so either class can fetch settings.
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
    /// Payslips and payslip settings of a company on the self-service portal.
    /// </summary>
    public partial class PayslipsApi : IPayslipsApi
    {
        /// <summary>
        /// An instance bound to the portal at the given base address; answers of status 400 and
        /// above throw <see cref="ApiException"/>.
        /// </summary>
        public PayslipsApi(String basePath)
        {
            // Builds a Configuration of its own for this base path, so the shared default is not
            // used.
            Configuration = new Configuration(basePath);
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public PayslipsApi(Configuration configuration = null)
        {
            // A null argument, or none, falls back to the shared Configuration.Default, which
            // every instance built that way then uses.
            Configuration = configuration ?? Configuration.Default;
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public Configuration Configuration { get; set; }

        public ExceptionFactory ExceptionFactory { get; set; }

        public String GetBasePath()
        {
            // Null when the RestClient has no BaseUrl set.
            return Configuration.ApiClient.RestClient.BaseUrl?.ToString();
        }

        public SettingsResponse CoreCompaniesCompanyIdSettingsGet(LowerCaseString companyId, string authorization, string filter = null)
        {
            // Returns only the SettingsResponse and drops the rest of the ApiResponse.
            return CoreCompaniesCompanyIdSettingsGetWithHttpInfo(companyId, authorization, filter).Data;
        }

        public ApiResponse<SettingsResponse> CoreCompaniesCompanyIdSettingsGetWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null)
        {
            // filter is sent as the $filter query parameter, dollar sign included, and it defaults
            // to null.
            return new ApiCall(this, "CoreCompaniesCompanyIdSettingsGet", Method.GET, "/core/companies/{companyId}/settings").Path("companyId", companyId).Header("Authorization", authorization).Query("$filter", filter)
                .Send<SettingsResponse>();
        }

        public async Task<SettingsResponse> CoreCompaniesCompanyIdSettingsGetAsync(LowerCaseString companyId, string authorization, string filter = null)
        {
            // The parentheses read Data from the awaited ApiResponse, not from the Task.
            return (await CoreCompaniesCompanyIdSettingsGetAsyncWithHttpInfo(companyId, authorization, filter)).Data;
        }

        public async Task<ApiResponse<SettingsResponse>> CoreCompaniesCompanyIdSettingsGetAsyncWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null)
        {
            // This is the same request as the synchronous settings read, awaited through
            // SendAsync.
            return await new ApiCall(this, "CoreCompaniesCompanyIdSettingsGet", Method.GET, "/core/companies/{companyId}/settings").Path("companyId", companyId).Header("Authorization", authorization).Query("$filter", filter)
                .SendAsync<SettingsResponse>();
        }

        public void PayslipsCompaniesCompanyIdEmploymentsEmploymentIdPayslipsPayslipIdPatch(UpdatePayslipRequest body, string authorization, LowerCaseString companyId, LowerCaseString payslipId, LowerCaseString employmentId)
        {
            // The PATCH reply is discarded. Callers that need it should use the WithHttpInfo form.
            PayslipsCompaniesCompanyIdEmploymentsEmploymentIdPayslipsPayslipIdPatchWithHttpInfo(body, authorization, companyId, payslipId, employmentId);
        }

        public ApiResponse<Object> PayslipsCompaniesCompanyIdEmploymentsEmploymentIdPayslipsPayslipIdPatchWithHttpInfo(UpdatePayslipRequest body, string authorization, LowerCaseString companyId, LowerCaseString payslipId, LowerCaseString employmentId)
        {
            // The parameters list payslipId before employmentId, while the template has
            // employmentId first. Each Path call names its placeholder, so the values still land
            // in the right slots. Keep the names and placeholders matched when editing.
            return new ApiCall(this, "PayslipsCompaniesCompanyIdEmploymentsEmploymentIdPayslipsPayslipIdPatch", Method.PATCH, "/payslips/companies/{companyId}/employments/{employmentId}/payslips/{payslipId}").Body(body).Header("Authorization", authorization).Path("companyId", companyId).Path("payslipId", payslipId).Path("employmentId", employmentId)
                .Send<Object>();
        }

        public async Task PayslipsCompaniesCompanyIdEmploymentsEmploymentIdPayslipsPayslipIdPatchAsync(UpdatePayslipRequest body, string authorization, LowerCaseString companyId, LowerCaseString payslipId, LowerCaseString employmentId)
        {
            // Awaiting keeps the returned Task pending until the request finishes.
            await PayslipsCompaniesCompanyIdEmploymentsEmploymentIdPayslipsPayslipIdPatchAsyncWithHttpInfo(body, authorization, companyId, payslipId, employmentId);
        }

        public async Task<ApiResponse<Object>> PayslipsCompaniesCompanyIdEmploymentsEmploymentIdPayslipsPayslipIdPatchAsyncWithHttpInfo(UpdatePayslipRequest body, string authorization, LowerCaseString companyId, LowerCaseString payslipId, LowerCaseString employmentId)
        {
            // This is the same request as the synchronous payslip patch, sent through SendAsync.
            return await new ApiCall(this, "PayslipsCompaniesCompanyIdEmploymentsEmploymentIdPayslipsPayslipIdPatch", Method.PATCH, "/payslips/companies/{companyId}/employments/{employmentId}/payslips/{payslipId}").Body(body).Header("Authorization", authorization).Path("companyId", companyId).Path("payslipId", payslipId).Path("employmentId", employmentId)
                .SendAsync<Object>();
        }

        public PayslipListResponse PayslipsCompaniesCompanyIdPayslipsGet(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null, string orderBy = null)
        {
            // Returns only the PayslipListResponse from the full ApiResponse.
            return PayslipsCompaniesCompanyIdPayslipsGetWithHttpInfo(companyId, authorization, filter, maxPageSize, nextToken, prevToken, orderBy).Data;
        }

        public ApiResponse<PayslipListResponse> PayslipsCompaniesCompanyIdPayslipsGetWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null, string orderBy = null)
        {
            // Apart from $filter, the paging and sorting arguments go out under their own names:
            // maxPageSize, nextToken, prevToken and orderBy, each defaulting to null. maxPageSize
            // is a nullable int, so leaving it out differs from passing any number.
            return new ApiCall(this, "PayslipsCompaniesCompanyIdPayslipsGet", Method.GET, "/payslips/companies/{companyId}/payslips").Path("companyId", companyId).Header("Authorization", authorization).Query("$filter", filter).Query("maxPageSize", maxPageSize).Query("nextToken", nextToken).Query("prevToken", prevToken).Query("orderBy", orderBy)
                .Send<PayslipListResponse>();
        }

        public async Task<PayslipListResponse> PayslipsCompaniesCompanyIdPayslipsGetAsync(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null, string orderBy = null)
        {
            // Data is read from the awaited response.
            return (await PayslipsCompaniesCompanyIdPayslipsGetAsyncWithHttpInfo(companyId, authorization, filter, maxPageSize, nextToken, prevToken, orderBy)).Data;
        }

        public async Task<ApiResponse<PayslipListResponse>> PayslipsCompaniesCompanyIdPayslipsGetAsyncWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null, string orderBy = null)
        {
            // Uses the same path and query parameters as the synchronous list read, awaited
            // through SendAsync.
            return await new ApiCall(this, "PayslipsCompaniesCompanyIdPayslipsGet", Method.GET, "/payslips/companies/{companyId}/payslips").Path("companyId", companyId).Header("Authorization", authorization).Query("$filter", filter).Query("maxPageSize", maxPageSize).Query("nextToken", nextToken).Query("prevToken", prevToken).Query("orderBy", orderBy)
                .SendAsync<PayslipListResponse>();
        }

        public List<Payslip> PayslipsCompaniesCompanyIdPayslipsPost(CreatePayslipsRequest body, string authorization, LowerCaseString companyId)
        {
            // Returns the list of Payslip objects the POST answers with.
            return PayslipsCompaniesCompanyIdPayslipsPostWithHttpInfo(body, authorization, companyId).Data;
        }

        public ApiResponse<List<Payslip>> PayslipsCompaniesCompanyIdPayslipsPostWithHttpInfo(CreatePayslipsRequest body, string authorization, LowerCaseString companyId)
        {
            // One POST carries a CreatePayslipsRequest body for the company, and the reply is read
            // as a List<Payslip> rather than a single payslip.
            return new ApiCall(this, "PayslipsCompaniesCompanyIdPayslipsPost", Method.POST, "/payslips/companies/{companyId}/payslips").Body(body).Header("Authorization", authorization).Path("companyId", companyId)
                .Send<List<Payslip>>();
        }

        public async Task<List<Payslip>> PayslipsCompaniesCompanyIdPayslipsPostAsync(CreatePayslipsRequest body, string authorization, LowerCaseString companyId)
        {
            // Unwraps Data from the awaited ApiResponse.
            return (await PayslipsCompaniesCompanyIdPayslipsPostAsyncWithHttpInfo(body, authorization, companyId)).Data;
        }

        public async Task<ApiResponse<List<Payslip>>> PayslipsCompaniesCompanyIdPayslipsPostAsyncWithHttpInfo(CreatePayslipsRequest body, string authorization, LowerCaseString companyId)
        {
            // This is the same request as the synchronous create, sent with SendAsync.
            return await new ApiCall(this, "PayslipsCompaniesCompanyIdPayslipsPost", Method.POST, "/payslips/companies/{companyId}/payslips").Body(body).Header("Authorization", authorization).Path("companyId", companyId)
                .SendAsync<List<Payslip>>();
        }

        public void PayslipsCompaniesCompanyIdSettingsPayslipsSettingsIdPatch(UpdatePayslipsSettingsRequest body, string authorization, LowerCaseString companyId, LowerCaseString payslipsSettingsId)
        {
            // The settings PATCH reply is discarded; the WithHttpInfo form keeps it.
            PayslipsCompaniesCompanyIdSettingsPayslipsSettingsIdPatchWithHttpInfo(body, authorization, companyId, payslipsSettingsId);
        }

        public ApiResponse<Object> PayslipsCompaniesCompanyIdSettingsPayslipsSettingsIdPatchWithHttpInfo(UpdatePayslipsSettingsRequest body, string authorization, LowerCaseString companyId, LowerCaseString payslipsSettingsId)
        {
            // payslipsSettingsId fills the {payslipsSettingsId} placeholder under
            // /payslips/companies/{companyId}/settings. This is a different path from the /core
            // settings read above.
            return new ApiCall(this, "PayslipsCompaniesCompanyIdSettingsPayslipsSettingsIdPatch", Method.PATCH, "/payslips/companies/{companyId}/settings/{payslipsSettingsId}").Body(body).Header("Authorization", authorization).Path("companyId", companyId).Path("payslipsSettingsId", payslipsSettingsId)
                .Send<Object>();
        }

        public async Task PayslipsCompaniesCompanyIdSettingsPayslipsSettingsIdPatchAsync(UpdatePayslipsSettingsRequest body, string authorization, LowerCaseString companyId, LowerCaseString payslipsSettingsId)
        {
            // Awaited so the Task ends only when the request does.
            await PayslipsCompaniesCompanyIdSettingsPayslipsSettingsIdPatchAsyncWithHttpInfo(body, authorization, companyId, payslipsSettingsId);
        }

        public async Task<ApiResponse<Object>> PayslipsCompaniesCompanyIdSettingsPayslipsSettingsIdPatchAsyncWithHttpInfo(UpdatePayslipsSettingsRequest body, string authorization, LowerCaseString companyId, LowerCaseString payslipsSettingsId)
        {
            // This is the same request as the synchronous settings patch, sent through SendAsync.
            return await new ApiCall(this, "PayslipsCompaniesCompanyIdSettingsPayslipsSettingsIdPatch", Method.PATCH, "/payslips/companies/{companyId}/settings/{payslipsSettingsId}").Body(body).Header("Authorization", authorization).Path("companyId", companyId).Path("payslipsSettingsId", payslipsSettingsId)
                .SendAsync<Object>();
        }
    }
}
