/*
 * Declares reading, adding and patching the group memberships of one person within a company. Each
 * operation comes in a WithHttpInfo form, an Async form and an AsyncWithHttpInfo form. Adding
 * sends an AddPersonGroupRequest body, so it takes body and authorization before the company and
 * person identifiers.
 */
using System;
using System.Collections.Generic;
using ESSClient.Client;
using ESSClient.Model;
using ESSClient.Helpers;

namespace ESSClient.Api
{
    /// <summary>
    /// The groups a portal user belongs to.
    /// </summary>
    public interface IPersonGroupApi : IApiAccessor
    {
        /// <summary>
        /// The Async form returns the PersonGroupResponse directly, while the WithHttpInfo forms
        /// wrap it in ApiResponse.
        /// </summary>
        ApiResponse<PersonGroupResponse> CoreCompaniesCompanyIdPersonsPersonIdPersonGroupsGetWithHttpInfo(LowerCaseString companyId, LowerCaseString personId, string authorization);
        System.Threading.Tasks.Task<PersonGroupResponse> CoreCompaniesCompanyIdPersonsPersonIdPersonGroupsGetAsync(LowerCaseString companyId, LowerCaseString personId, string authorization);
        System.Threading.Tasks.Task<ApiResponse<PersonGroupResponse>> CoreCompaniesCompanyIdPersonsPersonIdPersonGroupsGetAsyncWithHttpInfo(LowerCaseString companyId, LowerCaseString personId, string authorization);
        ApiResponse<Object> CoreCompaniesCompanyIdPersonsPersonIdPersonGroupsPostWithHttpInfo(AddPersonGroupRequest body, string authorization, LowerCaseString companyId, LowerCaseString personId);
        System.Threading.Tasks.Task CoreCompaniesCompanyIdPersonsPersonIdPersonGroupsPostAsync(AddPersonGroupRequest body, string authorization, LowerCaseString companyId, LowerCaseString personId);
        System.Threading.Tasks.Task<ApiResponse<Object>> CoreCompaniesCompanyIdPersonsPersonIdPersonGroupsPostAsyncWithHttpInfo(AddPersonGroupRequest body, string authorization, LowerCaseString companyId, LowerCaseString personId);
        /// <summary>
        /// The group patch sends no body, only the three identifiers, so authorization comes last
        /// and the response data is typed Object.
        /// </summary>
        ApiResponse<Object> CoreCompaniesCompanyIdPersonsPersonIdPersonGroupsGroupIdPatchWithHttpInfo(LowerCaseString companyId, LowerCaseString personId, LowerCaseString groupId, string authorization);
        System.Threading.Tasks.Task CoreCompaniesCompanyIdPersonsPersonIdPersonGroupsGroupIdPatchAsync(LowerCaseString companyId, LowerCaseString personId, LowerCaseString groupId, string authorization);
        System.Threading.Tasks.Task<ApiResponse<Object>> CoreCompaniesCompanyIdPersonsPersonIdPersonGroupsGroupIdPatchAsyncWithHttpInfo(LowerCaseString companyId, LowerCaseString personId, LowerCaseString groupId, string authorization);
    }
}
