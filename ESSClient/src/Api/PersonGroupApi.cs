/*
 * Reads, adds and patches the person groups of one person in one company on the portal. Each
 * operation builds a fresh ApiCall on its route template, fills the company, person and (for the
 * patch) group segments and the Authorization header, and sends it through the ApiClient that
 * Configuration holds. The WithHttpInfo forms return status, headers and body. The plain async
 * forms await them and keep only the body, or nothing. The blocking and async forms of one
 * operation build the same request from separate code, so a route or parameter change has to be
 * made in both.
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
    /// The groups a portal user belongs to.
    /// </summary>
    public partial class PersonGroupApi : IPersonGroupApi
    {
        /// <summary>
        /// An instance bound to the portal at the given base address; answers of status 400 and
        /// above throw <see cref="ApiException"/>.
        /// </summary>
        public PersonGroupApi(String basePath)
        {
            // Builds its own Configuration from basePath instead of using Configuration.Default.
            Configuration = new Configuration(basePath);
            // ApiCall.Read runs this factory on every response and throws whatever it returns;
            // setting the property to null lets every answer through, failures included.
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public PersonGroupApi(Configuration configuration = null)
        {
            // With no argument or null, this instance uses Configuration.Default, so its base
            // address, default headers and access token are whatever that object holds when a call
            // is sent.
            Configuration = configuration ?? Configuration.Default;
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public Configuration Configuration { get; set; }

        public ExceptionFactory ExceptionFactory { get; set; }

        public String GetBasePath()
        {
            // Null when the RestClient has no base URL; otherwise the address that every route
            // here is resolved against.
            return Configuration.ApiClient.RestClient.BaseUrl?.ToString();
        }

        public ApiResponse<PersonGroupResponse> CoreCompaniesCompanyIdPersonsPersonIdPersonGroupsGetWithHttpInfo(LowerCaseString companyId, LowerCaseString personId, string authorization)
        {
            // Path and Header throw ApiException 400 on null in call order, so a null companyId is
            // reported before a null personId or authorization, and nothing is sent; authorization
            // must be non-null even when a configured access token will replace it.
            return new ApiCall(this, "CoreCompaniesCompanyIdPersonsPersonIdPersonGroupsGet", Method.GET, "/core/companies/{companyId}/persons/{personId}/person-groups").Path("companyId", companyId).Path("personId", personId).Header("Authorization", authorization)
                .Send<PersonGroupResponse>();
        }

        public async Task<PersonGroupResponse> CoreCompaniesCompanyIdPersonsPersonIdPersonGroupsGetAsync(LowerCaseString companyId, LowerCaseString personId, string authorization)
        {
            // Only the deserialised PersonGroupResponse is kept; an empty or whitespace body gives
            // null rather than an error.
            return (await CoreCompaniesCompanyIdPersonsPersonIdPersonGroupsGetAsyncWithHttpInfo(companyId, personId, authorization)).Data;
        }

        public async Task<ApiResponse<PersonGroupResponse>> CoreCompaniesCompanyIdPersonsPersonIdPersonGroupsGetAsyncWithHttpInfo(LowerCaseString companyId, LowerCaseString personId, string authorization)
        {
            return await new ApiCall(this, "CoreCompaniesCompanyIdPersonsPersonIdPersonGroupsGet", Method.GET, "/core/companies/{companyId}/persons/{personId}/person-groups").Path("companyId", companyId).Path("personId", personId).Header("Authorization", authorization)
                .SendAsync<PersonGroupResponse>();
        }

        /// <summary>
        /// Deserialize returns null for Object, so Data is always null here; only StatusCode and
        /// Headers carry information.
        /// </summary>
        public ApiResponse<Object> CoreCompaniesCompanyIdPersonsPersonIdPersonGroupsPostWithHttpInfo(AddPersonGroupRequest body, string authorization, LowerCaseString companyId, LowerCaseString personId)
        {
            // The body is checked first, so a null body is reported ahead of a null authorization
            // or id; ApiClient serialises it to JSON.
            return new ApiCall(this, "CoreCompaniesCompanyIdPersonsPersonIdPersonGroupsPost", Method.POST, "/core/companies/{companyId}/persons/{personId}/person-groups").Body(body).Header("Authorization", authorization).Path("companyId", companyId).Path("personId", personId)
                .Send<Object>();
        }

        public async Task CoreCompaniesCompanyIdPersonsPersonIdPersonGroupsPostAsync(AddPersonGroupRequest body, string authorization, LowerCaseString companyId, LowerCaseString personId)
        {
            // The response is dropped; awaiting still lets an ApiException from a refused answer
            // reach the caller.
            await CoreCompaniesCompanyIdPersonsPersonIdPersonGroupsPostAsyncWithHttpInfo(body, authorization, companyId, personId);
        }

        public async Task<ApiResponse<Object>> CoreCompaniesCompanyIdPersonsPersonIdPersonGroupsPostAsyncWithHttpInfo(AddPersonGroupRequest body, string authorization, LowerCaseString companyId, LowerCaseString personId)
        {
            return await new ApiCall(this, "CoreCompaniesCompanyIdPersonsPersonIdPersonGroupsPost", Method.POST, "/core/companies/{companyId}/persons/{personId}/person-groups").Body(body).Header("Authorization", authorization).Path("companyId", companyId).Path("personId", personId)
                .SendAsync<Object>();
        }

        public ApiResponse<Object> CoreCompaniesCompanyIdPersonsPersonIdPersonGroupsGroupIdPatchWithHttpInfo(LowerCaseString companyId, LowerCaseString personId, LowerCaseString groupId, string authorization)
        {
            // No body is sent; the group being patched is named only by the groupId path segment.
            return new ApiCall(this, "CoreCompaniesCompanyIdPersonsPersonIdPersonGroupsGroupIdPatch", Method.PATCH, "/core/companies/{companyId}/persons/{personId}/person-groups/{groupId}").Path("companyId", companyId).Path("personId", personId).Path("groupId", groupId).Header("Authorization", authorization)
                .Send<Object>();
        }

        public async Task CoreCompaniesCompanyIdPersonsPersonIdPersonGroupsGroupIdPatchAsync(LowerCaseString companyId, LowerCaseString personId, LowerCaseString groupId, string authorization)
        {
            // Same request as the blocking patch, with the response discarded after the await.
            await CoreCompaniesCompanyIdPersonsPersonIdPersonGroupsGroupIdPatchAsyncWithHttpInfo(companyId, personId, groupId, authorization);
        }

        public async Task<ApiResponse<Object>> CoreCompaniesCompanyIdPersonsPersonIdPersonGroupsGroupIdPatchAsyncWithHttpInfo(LowerCaseString companyId, LowerCaseString personId, LowerCaseString groupId, string authorization)
        {
            return await new ApiCall(this, "CoreCompaniesCompanyIdPersonsPersonIdPersonGroupsGroupIdPatch", Method.PATCH, "/core/companies/{companyId}/persons/{personId}/person-groups/{groupId}").Path("companyId", companyId).Path("personId", personId).Path("groupId", groupId).Header("Authorization", authorization)
                .SendAsync<Object>();
        }
    }
}
