/*
 * Declares the operations that an implementing class sends to the portal for companies, their
 * registered services and their people. A method without a suffix returns the payload or nothing,
 * WithHttpInfo returns the ApiResponse around it, and the Async forms return Tasks of the same.
 * Not every operation is declared in every form; the company read, for example, appears only in
 * its two WithHttpInfo forms. Calls that send a body take it first, then authorization, then the
 * path identifiers. Calls without a body take the identifiers first and authorization after them.
 */
using System;
using System.Collections.Generic;
using ESSClient.Client;
using ESSClient.Model;
using ESSClient.Helpers;

namespace ESSClient.Api
{
    /// <summary>
    /// Companies, their services and the people (portal users) of a company.
    /// </summary>
    public interface ICoreApi : IApiAccessor
    {
        /// <summary>
        /// Creating a company yields no payload, so the plain form is void and the HttpInfo forms
        /// carry Object.
        /// </summary>
        void CoreCompaniesPost(CreateCompanyRequest body, string authorization);
        ApiResponse<Object> CoreCompaniesPostWithHttpInfo(CreateCompanyRequest body, string authorization);
        System.Threading.Tasks.Task CoreCompaniesPostAsync(CreateCompanyRequest body, string authorization);
        System.Threading.Tasks.Task<ApiResponse<Object>> CoreCompaniesPostAsyncWithHttpInfo(CreateCompanyRequest body, string authorization);
        ApiResponse<CompanyResponse> CoreCompaniesCompanyIdGetWithHttpInfo(LowerCaseString companyId, string authorization);
        System.Threading.Tasks.Task<ApiResponse<CompanyResponse>> CoreCompaniesCompanyIdGetAsyncWithHttpInfo(LowerCaseString companyId, string authorization);
        ApiResponse<Object> CoreCompaniesCompanyIdPatchWithHttpInfo(UpdateCompanyRequest body, string authorization, LowerCaseString companyId);
        System.Threading.Tasks.Task<ApiResponse<Object>> CoreCompaniesCompanyIdPatchAsyncWithHttpInfo(UpdateCompanyRequest body, string authorization, LowerCaseString companyId);
        ApiResponse<Object> CoreCompaniesCompanyIdServicesPostWithHttpInfo(CompanyRegisterServicesRequest body, string authorization, LowerCaseString companyId);
        System.Threading.Tasks.Task<ApiResponse<Object>> CoreCompaniesCompanyIdServicesPostAsyncWithHttpInfo(CompanyRegisterServicesRequest body, string authorization, LowerCaseString companyId);
        /// <summary>
        /// Every paging and sorting parameter is optional and defaults to null. maxPageSize is a
        /// nullable int, so leaving it out is distinct from passing any number.
        /// </summary>
        ApiResponse<EmployerPersonResponse> CoreCompaniesCompanyIdPersonsGetWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null, string orderBy = null);
        System.Threading.Tasks.Task<EmployerPersonResponse> CoreCompaniesCompanyIdPersonsGetAsync(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null, string orderBy = null);
        System.Threading.Tasks.Task<ApiResponse<EmployerPersonResponse>> CoreCompaniesCompanyIdPersonsGetAsyncWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null, int? maxPageSize = null, string nextToken = null, string prevToken = null, string orderBy = null);
        ApiResponse<Person> CoreCompaniesCompanyIdPersonsPostWithHttpInfo(CreatePersonRequest body, string authorization, LowerCaseString companyId);
        System.Threading.Tasks.Task<Person> CoreCompaniesCompanyIdPersonsPostAsync(CreatePersonRequest body, string authorization, LowerCaseString companyId);
        System.Threading.Tasks.Task<ApiResponse<Person>> CoreCompaniesCompanyIdPersonsPostAsyncWithHttpInfo(CreatePersonRequest body, string authorization, LowerCaseString companyId);
        /// <summary>
        /// Deleting a person needs both the company and person identifiers. Like the other calls
        /// here that send no body, it puts authorization last.
        /// </summary>
        ApiResponse<Object> CoreCompaniesCompanyIdPersonsPersonIdDeleteWithHttpInfo(LowerCaseString companyId, LowerCaseString personId, string authorization);
        System.Threading.Tasks.Task CoreCompaniesCompanyIdPersonsPersonIdDeleteAsync(LowerCaseString companyId, LowerCaseString personId, string authorization);
        System.Threading.Tasks.Task<ApiResponse<Object>> CoreCompaniesCompanyIdPersonsPersonIdDeleteAsyncWithHttpInfo(LowerCaseString companyId, LowerCaseString personId, string authorization);
    }
}
