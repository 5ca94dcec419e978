/*
 * Gives typed access to two portal operations on employee absences: listing a company's absences
 * with optional filter and paging values, and patching a single absence. Each operation has a
 * WithHttpInfo method that builds and sends an ApiCall, a plain method that wraps it, and an async
 * pair that does the same over SendAsync. The patch has no typed answer, so its WithHttpInfo forms
 * return ApiResponse<Object> and its plain forms return nothing.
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
    /// Absences employees have requested on the portal.
    /// </summary>
    public partial class EmployeeAbsenceApi : IEmployeeAbsenceApi
    {
        /// <summary>
        /// An instance bound to the portal at the given base address; answers of status 400 and
        /// above throw <see cref="ApiException"/>.
        /// </summary>
        public EmployeeAbsenceApi(String basePath)
        {
            Configuration = new Configuration(basePath);
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// Passing null, or nothing, makes the instance use Configuration.Default instead of a
        /// configuration of its own.
        /// </summary>
        public EmployeeAbsenceApi(Configuration configuration = null)
        {
            Configuration = configuration ?? Configuration.Default;
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public Configuration Configuration { get; set; }

        public ExceptionFactory ExceptionFactory { get; set; }

        /// <summary>
        /// Returns null rather than throwing when the RestSharp client has no BaseUrl.
        /// </summary>
        public String GetBasePath()
        {
            return Configuration.ApiClient.RestClient.BaseUrl?.ToString();
        }

        /// <summary>
        /// Discards the ApiResponse&lt;Object&gt; but still runs the request synchronously, so an
        /// exception raised while sending reaches the caller.
        /// </summary>
        public void CoreCompaniesCompanyIdEmployeeAbsencesEmployeeAbsenceIdPatch(UpdateEmployeeAbsenceRequest body, string authorization, LowerCaseString companyId, LowerCaseString employeeAbsenceId)
        {
            CoreCompaniesCompanyIdEmployeeAbsencesEmployeeAbsenceIdPatchWithHttpInfo(body, authorization, companyId, employeeAbsenceId);
        }

        public ApiResponse<Object> CoreCompaniesCompanyIdEmployeeAbsencesEmployeeAbsenceIdPatchWithHttpInfo(UpdateEmployeeAbsenceRequest body, string authorization, LowerCaseString companyId, LowerCaseString employeeAbsenceId)
        {
            // PATCH to /core/companies/{companyId}/employee-absences/{employeeAbsenceId}, with the
            // UpdateEmployeeAbsenceRequest as body. For example, ids "c1" and "a9" give
            // /core/companies/c1/employee-absences/a9.
            return new ApiCall(this, "CoreCompaniesCompanyIdEmployeeAbsencesEmployeeAbsenceIdPatch", Method.PATCH, "/core/companies/{companyId}/employee-absences/{employeeAbsenceId}").Body(body).Header("Authorization", authorization).Path("companyId", companyId).Path("employeeAbsenceId", employeeAbsenceId)
                .Send<Object>();
        }

        /// <summary>
        /// Awaits the WithHttpInfo task and drops its result, so the returned Task faults whenever
        /// that one does.
        /// </summary>
        public async Task CoreCompaniesCompanyIdEmployeeAbsencesEmployeeAbsenceIdPatchAsync(UpdateEmployeeAbsenceRequest body, string authorization, LowerCaseString companyId, LowerCaseString employeeAbsenceId)
        {
            await CoreCompaniesCompanyIdEmployeeAbsencesEmployeeAbsenceIdPatchAsyncWithHttpInfo(body, authorization, companyId, employeeAbsenceId);
        }

        public async Task<ApiResponse<Object>> CoreCompaniesCompanyIdEmployeeAbsencesEmployeeAbsenceIdPatchAsyncWithHttpInfo(UpdateEmployeeAbsenceRequest body, string authorization, LowerCaseString companyId, LowerCaseString employeeAbsenceId)
        {
            return await new ApiCall(this, "CoreCompaniesCompanyIdEmployeeAbsencesEmployeeAbsenceIdPatch", Method.PATCH, "/core/companies/{companyId}/employee-absences/{employeeAbsenceId}").Body(body).Header("Authorization", authorization).Path("companyId", companyId).Path("employeeAbsenceId", employeeAbsenceId)
                .SendAsync<Object>();
        }

        /// <summary>
        /// Only companyId and authorization are required; the four trailing arguments default to
        /// null and are passed through unchanged.
        /// </summary>
        public EmployeeAbsencesResponse CoreCompaniesCompanyIdEmployeeAbsencesGet(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null)
        {
            return CoreCompaniesCompanyIdEmployeeAbsencesGetWithHttpInfo(companyId, authorization, filter, maxPageSize, nextToken, prevToken).Data;
        }

        public ApiResponse<EmployeeAbsencesResponse> CoreCompaniesCompanyIdEmployeeAbsencesGetWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null)
        {
            // Each optional value goes to Query under its own name except filter, which is sent as
            // $filter. The maxPageSize value is an int? handed to Query as it stands.
            return new ApiCall(this, "CoreCompaniesCompanyIdEmployeeAbsencesGet", Method.GET, "/core/companies/{companyId}/employee-absences").Path("companyId", companyId).Header("Authorization", authorization).Query("$filter", filter).Query("maxPageSize", maxPageSize).Query("nextToken", nextToken).Query("prevToken", prevToken)
                .Send<EmployeeAbsencesResponse>();
        }

        public async Task<EmployeeAbsencesResponse> CoreCompaniesCompanyIdEmployeeAbsencesGetAsync(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null)
        {
            return (await CoreCompaniesCompanyIdEmployeeAbsencesGetAsyncWithHttpInfo(companyId, authorization, filter, maxPageSize, nextToken, prevToken)).Data;
        }

        /// <summary>
        /// Asynchronous twin of the list call, with the same query names and order.
        /// </summary>
        public async Task<ApiResponse<EmployeeAbsencesResponse>> CoreCompaniesCompanyIdEmployeeAbsencesGetAsyncWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null)
        {
            return await new ApiCall(this, "CoreCompaniesCompanyIdEmployeeAbsencesGet", Method.GET, "/core/companies/{companyId}/employee-absences").Path("companyId", companyId).Header("Authorization", authorization).Query("$filter", filter).Query("maxPageSize", maxPageSize).Query("nextToken", nextToken).Query("prevToken", prevToken)
                .SendAsync<EmployeeAbsencesResponse>();
        }
    }
}
