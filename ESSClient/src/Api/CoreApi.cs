/*
 * Sends the portal's core REST requests for companies, the services registered to a company and
 * the persons of a company. Each operation builds a new ApiCall from this instance, an operation
 * name, an HTTP method and a path template. It then adds the body, the Authorization header, the
 * path values and any query values, and sends the call synchronously or asynchronously. The plain
 * and Async forms wrap the WithHttpInfo forms, either dropping the response or returning only its
 * Data. The authorization value is passed to every call and is not kept on the instance.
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
    /// Companies, their services and the people (portal users) of a company.
    /// </summary>
    public partial class CoreApi : ICoreApi
    {
        /// <summary>
        /// An instance bound to the portal at the given base address; answers of status 400 and
        /// above throw <see cref="ApiException"/>.
        /// </summary>
        public CoreApi(String basePath)
        {
            // A Configuration made for this base address, rather than the shared
            // Configuration.Default used by the other constructor.
            Configuration = new Configuration(basePath);
            // ExceptionFactory is copied from the configuration once, here; assigning
            // Configuration later leaves it as it was unless it is set too.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public CoreApi(Configuration configuration = null)
        {
            // A null argument, or no argument, falls back to Configuration.Default, so instances
            // made this way all use whatever that returns.
            Configuration = configuration ?? Configuration.Default;
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public Configuration Configuration { get; set; }

        public ExceptionFactory ExceptionFactory { get; set; }

        public String GetBasePath()
        {
            // The null-conditional gives null instead of throwing when the RestClient has no base
            // URL.
            return Configuration.ApiClient.RestClient.BaseUrl?.ToString();
        }

        public void CoreCompaniesPost(CreateCompanyRequest body, string authorization)
        {
            // The ApiResponse is discarded, so the caller learns the outcome only through an
            // exception.
            CoreCompaniesPostWithHttpInfo(body, authorization);
        }

        public ApiResponse<Object> CoreCompaniesPostWithHttpInfo(CreateCompanyRequest body, string authorization)
        {
            // Each fluent step adds to the same ApiCall, and the chain ends in one Send; the
            // Object type argument means no typed body is read from the answer.
            return new ApiCall(this, "CoreCompaniesPost", Method.POST, "/core/companies").Body(body).Header("Authorization", authorization)
                .Send<Object>();
        }

        public async Task CoreCompaniesPostAsync(CreateCompanyRequest body, string authorization)
        {
            // Awaits the whole response and drops it, like the synchronous form.
            await CoreCompaniesPostAsyncWithHttpInfo(body, authorization);
        }

        public async Task<ApiResponse<Object>> CoreCompaniesPostAsyncWithHttpInfo(CreateCompanyRequest body, string authorization)
        {
            return await new ApiCall(this, "CoreCompaniesPost", Method.POST, "/core/companies").Body(body).Header("Authorization", authorization)
                .SendAsync<Object>();
        }

        public ApiResponse<CompanyResponse> CoreCompaniesCompanyIdGetWithHttpInfo(LowerCaseString companyId, string authorization)
        {
            // The name given to Path must match the {companyId} placeholder in the template, which
            // it fills with the given id.
            return new ApiCall(this, "CoreCompaniesCompanyIdGet", Method.GET, "/core/companies/{companyId}").Path("companyId", companyId).Header("Authorization", authorization)
                .Send<CompanyResponse>();
        }

        public async Task<ApiResponse<CompanyResponse>> CoreCompaniesCompanyIdGetAsyncWithHttpInfo(LowerCaseString companyId, string authorization)
        {
            return await new ApiCall(this, "CoreCompaniesCompanyIdGet", Method.GET, "/core/companies/{companyId}").Path("companyId", companyId).Header("Authorization", authorization)
                .SendAsync<CompanyResponse>();
        }

        public ApiResponse<Object> CoreCompaniesCompanyIdPatchWithHttpInfo(UpdateCompanyRequest body, string authorization, LowerCaseString companyId)
        {
            // The parameter order differs from the GET above: body first, then authorization, then
            // companyId. Positional callers must follow each method's own order.
            return new ApiCall(this, "CoreCompaniesCompanyIdPatch", Method.PATCH, "/core/companies/{companyId}").Body(body).Header("Authorization", authorization).Path("companyId", companyId)
                .Send<Object>();
        }

        public async Task<ApiResponse<Object>> CoreCompaniesCompanyIdPatchAsyncWithHttpInfo(UpdateCompanyRequest body, string authorization, LowerCaseString companyId)
        {
            return await new ApiCall(this, "CoreCompaniesCompanyIdPatch", Method.PATCH, "/core/companies/{companyId}").Body(body).Header("Authorization", authorization).Path("companyId", companyId)
                .SendAsync<Object>();
        }

        public ApiResponse<Object> CoreCompaniesCompanyIdServicesPostWithHttpInfo(CompanyRegisterServicesRequest body, string authorization, LowerCaseString companyId)
        {
            // Uses the same POST-with-body chain as creating a company, with the company id also
            // placed in the path.
            return new ApiCall(this, "CoreCompaniesCompanyIdServicesPost", Method.POST, "/core/companies/{companyId}/services").Body(body).Header("Authorization", authorization).Path("companyId", companyId)
                .Send<Object>();
        }

        public async Task<ApiResponse<Object>> CoreCompaniesCompanyIdServicesPostAsyncWithHttpInfo(CompanyRegisterServicesRequest body, string authorization, LowerCaseString companyId)
        {
            return await new ApiCall(this, "CoreCompaniesCompanyIdServicesPost", Method.POST, "/core/companies/{companyId}/services").Body(body).Header("Authorization", authorization).Path("companyId", companyId)
                .SendAsync<Object>();
        }

        public ApiResponse<EmployerPersonResponse> CoreCompaniesCompanyIdPersonsGetWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null, string orderBy = null)
        {
            // Every query argument is optional. The filter goes out under the name $filter.
            // maxPageSize is an int? so that, like the strings, it can be left null, and each null
            // is handed to Query as it is.
            return new ApiCall(this, "CoreCompaniesCompanyIdPersonsGet", Method.GET, "/core/companies/{companyId}/persons").Path("companyId", companyId).Header("Authorization", authorization).Query("$filter", filter).Query("maxPageSize", maxPageSize).Query("nextToken", nextToken).Query("prevToken", prevToken).Query("orderBy", orderBy)
                .Send<EmployerPersonResponse>();
        }

        public async Task<EmployerPersonResponse> CoreCompaniesCompanyIdPersonsGetAsync(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null, string orderBy = null)
        {
            // .Data unwraps the response and leaves its status and headers behind; use the
            // WithHttpInfo form when those are needed.
            return (await CoreCompaniesCompanyIdPersonsGetAsyncWithHttpInfo(companyId, authorization, filter, maxPageSize, nextToken, prevToken, orderBy)).Data;
        }

        public async Task<ApiResponse<EmployerPersonResponse>> CoreCompaniesCompanyIdPersonsGetAsyncWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null, string orderBy = null)
        {
            return await new ApiCall(this, "CoreCompaniesCompanyIdPersonsGet", Method.GET, "/core/companies/{companyId}/persons").Path("companyId", companyId).Header("Authorization", authorization).Query("$filter", filter).Query("maxPageSize", maxPageSize).Query("nextToken", nextToken).Query("prevToken", prevToken).Query("orderBy", orderBy)
                .SendAsync<EmployerPersonResponse>();
        }

        public ApiResponse<Person> CoreCompaniesCompanyIdPersonsPostWithHttpInfo(CreatePersonRequest body, string authorization, LowerCaseString companyId)
        {
            // Unlike the other POSTs here, this one reads the answer's body as a Person.
            return new ApiCall(this, "CoreCompaniesCompanyIdPersonsPost", Method.POST, "/core/companies/{companyId}/persons").Body(body).Header("Authorization", authorization).Path("companyId", companyId)
                .Send<Person>();
        }

        public async Task<Person> CoreCompaniesCompanyIdPersonsPostAsync(CreatePersonRequest body, string authorization, LowerCaseString companyId)
        {
            // Returns only the created Person from the awaited response.
            return (await CoreCompaniesCompanyIdPersonsPostAsyncWithHttpInfo(body, authorization, companyId)).Data;
        }

        public async Task<ApiResponse<Person>> CoreCompaniesCompanyIdPersonsPostAsyncWithHttpInfo(CreatePersonRequest body, string authorization, LowerCaseString companyId)
        {
            return await new ApiCall(this, "CoreCompaniesCompanyIdPersonsPost", Method.POST, "/core/companies/{companyId}/persons").Body(body).Header("Authorization", authorization).Path("companyId", companyId)
                .SendAsync<Person>();
        }

        public ApiResponse<Object> CoreCompaniesCompanyIdPersonsPersonIdDeleteWithHttpInfo(LowerCaseString companyId, LowerCaseString personId, string authorization)
        {
            // Both ids go into the path, company first, in the same order as in the template and
            // the parameter list.
            return new ApiCall(this, "CoreCompaniesCompanyIdPersonsPersonIdDelete", Method.DELETE, "/core/companies/{companyId}/persons/{personId}").Path("companyId", companyId).Path("personId", personId).Header("Authorization", authorization)
                .Send<Object>();
        }

        public async Task CoreCompaniesCompanyIdPersonsPersonIdDeleteAsync(LowerCaseString companyId, LowerCaseString personId, string authorization)
        {
            // Returns no value, because the awaited response is discarded.
            await CoreCompaniesCompanyIdPersonsPersonIdDeleteAsyncWithHttpInfo(companyId, personId, authorization);
        }

        public async Task<ApiResponse<Object>> CoreCompaniesCompanyIdPersonsPersonIdDeleteAsyncWithHttpInfo(LowerCaseString companyId, LowerCaseString personId, string authorization)
        {
            return await new ApiCall(this, "CoreCompaniesCompanyIdPersonsPersonIdDelete", Method.DELETE, "/core/companies/{companyId}/persons/{personId}").Path("companyId", companyId).Path("personId", personId).Header("Authorization", authorization)
                .SendAsync<Object>();
        }
    }
}
