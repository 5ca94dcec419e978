/*
 * Gives typed access to the portal's employee-update operations: listing a company's updates with
 * optional filter and paging values, and patching a single update. Each operation has a
 * WithHttpInfo method that builds and sends an ApiCall, a plain wrapper, and an async pair over
 * SendAsync. Unlike the other API classes, both ids here are plain strings rather than
 * LowerCaseString. The patch returns ApiResponse<Object> from its WithHttpInfo forms and nothing
 * from its plain forms.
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
    /// Changes employees have asked for on the portal.
    /// </summary>
    public partial class EmployeeUpdateApi : IEmployeeUpdateApi
    {
        /// <summary>
        /// An instance bound to the portal at the given base address; answers of status 400 and
        /// above throw <see cref="ApiException"/>.
        /// </summary>
        public EmployeeUpdateApi(String basePath)
        {
            Configuration = new Configuration(basePath);
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public EmployeeUpdateApi(Configuration configuration = null)
        {
            // A null argument selects Configuration.Default; any other configuration is used as
            // given.
            Configuration = configuration ?? Configuration.Default;
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public Configuration Configuration { get; set; }

        public ExceptionFactory ExceptionFactory { get; set; }

        /// <summary>
        /// Yields null instead of throwing when the RestSharp client has no BaseUrl set.
        /// </summary>
        public String GetBasePath()
        {
            return Configuration.ApiClient.RestClient.BaseUrl?.ToString();
        }

        /// <summary>
        /// Runs the patch synchronously and ignores the response; failures still reach the caller
        /// as exceptions from the inner call.
        /// </summary>
        public void CoreCompaniesCompanyIdEmployeeUpdatesEmployeeUpdateIdPatch(UpdateEmployeeUpdateRequest body, string authorization, string companyId, string employeeUpdateId)
        {
            CoreCompaniesCompanyIdEmployeeUpdatesEmployeeUpdateIdPatchWithHttpInfo(body, authorization, companyId, employeeUpdateId);
        }

        public ApiResponse<Object> CoreCompaniesCompanyIdEmployeeUpdatesEmployeeUpdateIdPatchWithHttpInfo(UpdateEmployeeUpdateRequest body, string authorization, string companyId, string employeeUpdateId)
        {
            // PATCH to /core/companies/{companyId}/employee-updates/{employeeUpdateId}, with the
            // UpdateEmployeeUpdateRequest as body. For example, ids "c1" and "u4" give
            // /core/companies/c1/employee-updates/u4.
            return new ApiCall(this, "CoreCompaniesCompanyIdEmployeeUpdatesEmployeeUpdateIdPatch", Method.PATCH, "/core/companies/{companyId}/employee-updates/{employeeUpdateId}").Body(body).Header("Authorization", authorization).Path("companyId", companyId).Path("employeeUpdateId", employeeUpdateId)
                .Send<Object>();
        }

        /// <summary>
        /// Awaits the WithHttpInfo task and drops its result, so the returned Task faults whenever
        /// that one does.
        /// </summary>
        public async Task CoreCompaniesCompanyIdEmployeeUpdatesEmployeeUpdateIdPatchAsync(UpdateEmployeeUpdateRequest body, string authorization, string companyId, string employeeUpdateId)
        {
            await CoreCompaniesCompanyIdEmployeeUpdatesEmployeeUpdateIdPatchAsyncWithHttpInfo(body, authorization, companyId, employeeUpdateId);
        }

        public async Task<ApiResponse<Object>> CoreCompaniesCompanyIdEmployeeUpdatesEmployeeUpdateIdPatchAsyncWithHttpInfo(UpdateEmployeeUpdateRequest body, string authorization, string companyId, string employeeUpdateId)
        {
            return await new ApiCall(this, "CoreCompaniesCompanyIdEmployeeUpdatesEmployeeUpdateIdPatch", Method.PATCH, "/core/companies/{companyId}/employee-updates/{employeeUpdateId}").Body(body).Header("Authorization", authorization).Path("companyId", companyId).Path("employeeUpdateId", employeeUpdateId)
                .SendAsync<Object>();
        }

        /// <summary>
        /// Both ids and authorization come first; filter, maxPageSize, nextToken and prevToken are
        /// optional and default to null.
        /// </summary>
        public EmployeeUpdatesResponse CoreCompaniesCompanyIdEmployeeUpdatesGet(string companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null)
        {
            return CoreCompaniesCompanyIdEmployeeUpdatesGetWithHttpInfo(companyId, authorization, filter, maxPageSize, nextToken, prevToken).Data;
        }

        public ApiResponse<EmployeeUpdatesResponse> CoreCompaniesCompanyIdEmployeeUpdatesGetWithHttpInfo(string companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null)
        {
            // Each optional value is sent under its own query name except filter, which becomes
            // $filter. Any value left null is handed to Query as null.
            return new ApiCall(this, "CoreCompaniesCompanyIdEmployeeUpdatesGet", Method.GET, "/core/companies/{companyId}/employee-updates").Path("companyId", companyId).Header("Authorization", authorization).Query("$filter", filter).Query("maxPageSize", maxPageSize).Query("nextToken", nextToken).Query("prevToken", prevToken)
                .Send<EmployeeUpdatesResponse>();
        }

        public async Task<EmployeeUpdatesResponse> CoreCompaniesCompanyIdEmployeeUpdatesGetAsync(string companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null)
        {
            return (await CoreCompaniesCompanyIdEmployeeUpdatesGetAsyncWithHttpInfo(companyId, authorization, filter, maxPageSize, nextToken, prevToken)).Data;
        }

        /// <summary>
        /// Asynchronous twin of the list call; the operation name is the same as the synchronous
        /// one.
        /// </summary>
        public async Task<ApiResponse<EmployeeUpdatesResponse>> CoreCompaniesCompanyIdEmployeeUpdatesGetAsyncWithHttpInfo(string companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null)
        {
            return await new ApiCall(this, "CoreCompaniesCompanyIdEmployeeUpdatesGet", Method.GET, "/core/companies/{companyId}/employee-updates").Path("companyId", companyId).Header("Authorization", authorization).Query("$filter", filter).Query("maxPageSize", maxPageSize).Query("nextToken", nextToken).Query("prevToken", prevToken)
                .SendAsync<EmployeeUpdatesResponse>();
        }
    }
}
