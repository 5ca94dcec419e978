/*
 * Gives typed access to a company's employments: creating, listing, reading, patching and deleting
 * them, and adding or removing their portal services. Each operation has a WithHttpInfo method
 * that builds an ApiCall from an operation name, an HTTP method and a path template, then chains
 * in path values, the Authorization header, query values and body before sending. A plain wrapper
 * returns Data, or nothing where the answer is typed Object, and an async pair does the same over
 * SendAsync. The service add and remove calls both return the resulting EmploymentResponse, while
 * the plain employment patch and the delete return none.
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
    /// Employments (the employees a company has registered) and their portal services.
    /// </summary>
    public partial class EmploymentApi : IEmploymentApi
    {
        /// <summary>
        /// An instance bound to the portal at the given base address; answers of status 400 and
        /// above throw <see cref="ApiException"/>.
        /// </summary>
        public EmploymentApi(String basePath)
        {
            // Builds a configuration from the address alone instead of using
            // Configuration.Default.
            Configuration = new Configuration(basePath);
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument or null, the instance uses Configuration.Default; the exception factory
        /// comes from Configuration.DefaultExceptionFactory in both constructors.
        /// </summary>
        public EmploymentApi(Configuration configuration = null)
        {
            Configuration = configuration ?? Configuration.Default;
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// GetBasePath reads this again on every call, so replacing it changes what that method
        /// reports afterwards.
        /// </summary>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Public setter; the constructors only set its starting value.
        /// </summary>
        public ExceptionFactory ExceptionFactory { get; set; }

        /// <summary>
        /// The null-conditional read makes this return null instead of throwing when the RestSharp
        /// client has no BaseUrl.
        /// </summary>
        public String GetBasePath()
        {
            return Configuration.ApiClient.RestClient.BaseUrl?.ToString();
        }

        /// <summary>
        /// Sends the delete and discards the ApiResponse&lt;Object&gt;; an exception from sending
        /// still reaches the caller.
        /// </summary>
        public void CoreCompaniesCompanyIdEmploymentsEmploymentIdDelete(LowerCaseString companyId, LowerCaseString employmentId, string authorization)
        {
            CoreCompaniesCompanyIdEmploymentsEmploymentIdDeleteWithHttpInfo(companyId, employmentId, authorization);
        }

        public ApiResponse<Object> CoreCompaniesCompanyIdEmploymentsEmploymentIdDeleteWithHttpInfo(LowerCaseString companyId, LowerCaseString employmentId, string authorization)
        {
            // DELETE with no body or query values. For example, companyId "c1" and employmentId
            // "e5" give /core/companies/c1/employments/e5.
            return new ApiCall(this, "CoreCompaniesCompanyIdEmploymentsEmploymentIdDelete", Method.DELETE, "/core/companies/{companyId}/employments/{employmentId}").Path("companyId", companyId).Path("employmentId", employmentId).Header("Authorization", authorization)
                .Send<Object>();
        }

        /// <summary>
        /// Awaits the delete and drops its result, so the returned Task faults whenever the inner
        /// one does.
        /// </summary>
        public async Task CoreCompaniesCompanyIdEmploymentsEmploymentIdDeleteAsync(LowerCaseString companyId, LowerCaseString employmentId, string authorization)
        {
            await CoreCompaniesCompanyIdEmploymentsEmploymentIdDeleteAsyncWithHttpInfo(companyId, employmentId, authorization);
        }

        public async Task<ApiResponse<Object>> CoreCompaniesCompanyIdEmploymentsEmploymentIdDeleteAsyncWithHttpInfo(LowerCaseString companyId, LowerCaseString employmentId, string authorization)
        {
            return await new ApiCall(this, "CoreCompaniesCompanyIdEmploymentsEmploymentIdDelete", Method.DELETE, "/core/companies/{companyId}/employments/{employmentId}").Path("companyId", companyId).Path("employmentId", employmentId).Header("Authorization", authorization)
                .SendAsync<Object>();
        }

        /// <summary>
        /// Blocks until the read returns, then hands back only the deserialized EmploymentResponse.
        /// </summary>
        public EmploymentResponse CoreCompaniesCompanyIdEmploymentsEmploymentIdGet(LowerCaseString companyId, LowerCaseString employmentId, string authorization)
        {
            return CoreCompaniesCompanyIdEmploymentsEmploymentIdGetWithHttpInfo(companyId, employmentId, authorization).Data;
        }

        public ApiResponse<EmploymentResponse> CoreCompaniesCompanyIdEmploymentsEmploymentIdGetWithHttpInfo(LowerCaseString companyId, LowerCaseString employmentId, string authorization)
        {
            // GET on the same path the delete and patch use; only the HTTP method and the response
            // type differ.
            return new ApiCall(this, "CoreCompaniesCompanyIdEmploymentsEmploymentIdGet", Method.GET, "/core/companies/{companyId}/employments/{employmentId}").Path("companyId", companyId).Path("employmentId", employmentId).Header("Authorization", authorization)
                .Send<EmploymentResponse>();
        }

        public async Task<EmploymentResponse> CoreCompaniesCompanyIdEmploymentsEmploymentIdGetAsync(LowerCaseString companyId, LowerCaseString employmentId, string authorization)
        {
            return (await CoreCompaniesCompanyIdEmploymentsEmploymentIdGetAsyncWithHttpInfo(companyId, employmentId, authorization)).Data;
        }

        /// <summary>
        /// Asynchronous twin of the single-employment read.
        /// </summary>
        public async Task<ApiResponse<EmploymentResponse>> CoreCompaniesCompanyIdEmploymentsEmploymentIdGetAsyncWithHttpInfo(LowerCaseString companyId, LowerCaseString employmentId, string authorization)
        {
            return await new ApiCall(this, "CoreCompaniesCompanyIdEmploymentsEmploymentIdGet", Method.GET, "/core/companies/{companyId}/employments/{employmentId}").Path("companyId", companyId).Path("employmentId", employmentId).Header("Authorization", authorization)
                .SendAsync<EmploymentResponse>();
        }

        /// <summary>
        /// Body comes first here, then authorization and the two ids, unlike the read and delete
        /// calls, which start with the ids.
        /// </summary>
        public void CoreCompaniesCompanyIdEmploymentsEmploymentIdPatch(UpdateEmploymentRequest body, string authorization, LowerCaseString companyId, LowerCaseString employmentId)
        {
            CoreCompaniesCompanyIdEmploymentsEmploymentIdPatchWithHttpInfo(body, authorization, companyId, employmentId);
        }

        public ApiResponse<Object> CoreCompaniesCompanyIdEmploymentsEmploymentIdPatchWithHttpInfo(UpdateEmploymentRequest body, string authorization, LowerCaseString companyId, LowerCaseString employmentId)
        {
            // PATCH on the employment path with the UpdateEmploymentRequest as body. The answer is
            // typed Object, which is why the plain form returns nothing.
            return new ApiCall(this, "CoreCompaniesCompanyIdEmploymentsEmploymentIdPatch", Method.PATCH, "/core/companies/{companyId}/employments/{employmentId}").Body(body).Header("Authorization", authorization).Path("companyId", companyId).Path("employmentId", employmentId)
                .Send<Object>();
        }

        /// <summary>
        /// Awaits the patch and ignores its result; faults pass through to the returned Task.
        /// </summary>
        public async Task CoreCompaniesCompanyIdEmploymentsEmploymentIdPatchAsync(UpdateEmploymentRequest body, string authorization, LowerCaseString companyId, LowerCaseString employmentId)
        {
            await CoreCompaniesCompanyIdEmploymentsEmploymentIdPatchAsyncWithHttpInfo(body, authorization, companyId, employmentId);
        }

        public async Task<ApiResponse<Object>> CoreCompaniesCompanyIdEmploymentsEmploymentIdPatchAsyncWithHttpInfo(UpdateEmploymentRequest body, string authorization, LowerCaseString companyId, LowerCaseString employmentId)
        {
            return await new ApiCall(this, "CoreCompaniesCompanyIdEmploymentsEmploymentIdPatch", Method.PATCH, "/core/companies/{companyId}/employments/{employmentId}").Body(body).Header("Authorization", authorization).Path("companyId", companyId).Path("employmentId", employmentId)
                .SendAsync<Object>();
        }

        /// <summary>
        /// Removes a service by PATCH and returns the employment as it stands in the response body,
        /// typed EmploymentResponse.
        /// </summary>
        public EmploymentResponse CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPatch(RemoveEmploymentServiceRequest body, string authorization, LowerCaseString companyId, LowerCaseString employmentId)
        {
            return CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPatchWithHttpInfo(body, authorization, companyId, employmentId).Data;
        }

        public ApiResponse<EmploymentResponse> CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPatchWithHttpInfo(RemoveEmploymentServiceRequest body, string authorization, LowerCaseString companyId, LowerCaseString employmentId)
        {
            // Targets the services sub-path. For example, "c1" and "e5" give
            // /core/companies/c1/employments/e5/services. The RemoveEmploymentServiceRequest is
            // the body.
            return new ApiCall(this, "CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPatch", Method.PATCH, "/core/companies/{companyId}/employments/{employmentId}/services").Body(body).Header("Authorization", authorization).Path("companyId", companyId).Path("employmentId", employmentId)
                .Send<EmploymentResponse>();
        }

        public async Task<EmploymentResponse> CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPatchAsync(RemoveEmploymentServiceRequest body, string authorization, LowerCaseString companyId, LowerCaseString employmentId)
        {
            return (await CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPatchAsyncWithHttpInfo(body, authorization, companyId, employmentId)).Data;
        }

        /// <summary>
        /// Asynchronous twin of the service removal.
        /// </summary>
        public async Task<ApiResponse<EmploymentResponse>> CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPatchAsyncWithHttpInfo(RemoveEmploymentServiceRequest body, string authorization, LowerCaseString companyId, LowerCaseString employmentId)
        {
            return await new ApiCall(this, "CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPatch", Method.PATCH, "/core/companies/{companyId}/employments/{employmentId}/services").Body(body).Header("Authorization", authorization).Path("companyId", companyId).Path("employmentId", employmentId)
                .SendAsync<EmploymentResponse>();
        }

        /// <summary>
        /// Adds a service and returns the employment from the response. It uses the same services
        /// path as the removal, but with POST instead of PATCH.
        /// </summary>
        public EmploymentResponse CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPost(AddEmploymentServiceRequest body, string authorization, LowerCaseString companyId, LowerCaseString employmentId)
        {
            return CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPostWithHttpInfo(body, authorization, companyId, employmentId).Data;
        }

        public ApiResponse<EmploymentResponse> CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPostWithHttpInfo(AddEmploymentServiceRequest body, string authorization, LowerCaseString companyId, LowerCaseString employmentId)
        {
            // The body is an AddEmploymentServiceRequest; the path values are the same as those of
            // the removal call.
            return new ApiCall(this, "CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPost", Method.POST, "/core/companies/{companyId}/employments/{employmentId}/services").Body(body).Header("Authorization", authorization).Path("companyId", companyId).Path("employmentId", employmentId)
                .Send<EmploymentResponse>();
        }

        public async Task<EmploymentResponse> CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPostAsync(AddEmploymentServiceRequest body, string authorization, LowerCaseString companyId, LowerCaseString employmentId)
        {
            return (await CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPostAsyncWithHttpInfo(body, authorization, companyId, employmentId)).Data;
        }

        /// <summary>
        /// Asynchronous twin of adding a service.
        /// </summary>
        public async Task<ApiResponse<EmploymentResponse>> CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPostAsyncWithHttpInfo(AddEmploymentServiceRequest body, string authorization, LowerCaseString companyId, LowerCaseString employmentId)
        {
            return await new ApiCall(this, "CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPost", Method.POST, "/core/companies/{companyId}/employments/{employmentId}/services").Body(body).Header("Authorization", authorization).Path("companyId", companyId).Path("employmentId", employmentId)
                .SendAsync<EmploymentResponse>();
        }

        /// <summary>
        /// The only list call in these classes with an orderBy argument. All five trailing
        /// arguments default to null.
        /// </summary>
        public EmploymentsResponse CoreCompaniesCompanyIdEmploymentsGet(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null, string orderBy = null)
        {
            return CoreCompaniesCompanyIdEmploymentsGetWithHttpInfo(companyId, authorization, filter, maxPageSize, nextToken, prevToken, orderBy).Data;
        }

        public ApiResponse<EmploymentsResponse> CoreCompaniesCompanyIdEmploymentsGetWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null, string orderBy = null)
        {
            // The values are sent under the query names $filter, maxPageSize, nextToken, prevToken
            // and orderBy. Only filter has a name that differs from its argument.
            return new ApiCall(this, "CoreCompaniesCompanyIdEmploymentsGet", Method.GET, "/core/companies/{companyId}/employments").Path("companyId", companyId).Header("Authorization", authorization).Query("$filter", filter).Query("maxPageSize", maxPageSize).Query("nextToken", nextToken).Query("prevToken", prevToken).Query("orderBy", orderBy)
                .Send<EmploymentsResponse>();
        }

        public async Task<EmploymentsResponse> CoreCompaniesCompanyIdEmploymentsGetAsync(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null, string orderBy = null)
        {
            return (await CoreCompaniesCompanyIdEmploymentsGetAsyncWithHttpInfo(companyId, authorization, filter, maxPageSize, nextToken, prevToken, orderBy)).Data;
        }

        /// <summary>
        /// Asynchronous twin of the list call, with the same query names in the same order.
        /// </summary>
        public async Task<ApiResponse<EmploymentsResponse>> CoreCompaniesCompanyIdEmploymentsGetAsyncWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null, string orderBy = null)
        {
            return await new ApiCall(this, "CoreCompaniesCompanyIdEmploymentsGet", Method.GET, "/core/companies/{companyId}/employments").Path("companyId", companyId).Header("Authorization", authorization).Query("$filter", filter).Query("maxPageSize", maxPageSize).Query("nextToken", nextToken).Query("prevToken", prevToken).Query("orderBy", orderBy)
                .SendAsync<EmploymentsResponse>();
        }

        /// <summary>
        /// Creates an employment from a CreateEmploymentRequest and returns it as an
        /// EmploymentResponse, the same type the single read returns.
        /// </summary>
        public EmploymentResponse CoreCompaniesCompanyIdEmploymentsPost(CreateEmploymentRequest body, string authorization, LowerCaseString companyId)
        {
            return CoreCompaniesCompanyIdEmploymentsPostWithHttpInfo(body, authorization, companyId).Data;
        }

        public ApiResponse<EmploymentResponse> CoreCompaniesCompanyIdEmploymentsPostWithHttpInfo(CreateEmploymentRequest body, string authorization, LowerCaseString companyId)
        {
            // POST to the collection path, so companyId "c1" gives /core/companies/c1/employments.
            // No employment id is involved.
            return new ApiCall(this, "CoreCompaniesCompanyIdEmploymentsPost", Method.POST, "/core/companies/{companyId}/employments").Body(body).Header("Authorization", authorization).Path("companyId", companyId)
                .Send<EmploymentResponse>();
        }

        public async Task<EmploymentResponse> CoreCompaniesCompanyIdEmploymentsPostAsync(CreateEmploymentRequest body, string authorization, LowerCaseString companyId)
        {
            return (await CoreCompaniesCompanyIdEmploymentsPostAsyncWithHttpInfo(body, authorization, companyId)).Data;
        }

        /// <summary>
        /// Asynchronous twin of creation, with the same argument order: body, authorization,
        /// companyId.
        /// </summary>
        public async Task<ApiResponse<EmploymentResponse>> CoreCompaniesCompanyIdEmploymentsPostAsyncWithHttpInfo(CreateEmploymentRequest body, string authorization, LowerCaseString companyId)
        {
            return await new ApiCall(this, "CoreCompaniesCompanyIdEmploymentsPost", Method.POST, "/core/companies/{companyId}/employments").Body(body).Header("Authorization", authorization).Path("companyId", companyId)
                .SendAsync<EmploymentResponse>();
        }
    }
}
