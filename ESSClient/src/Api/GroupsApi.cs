/*
 * Reads a company's groups from the portal's REST service. The WithHttpInfo method builds the
 * request with an ApiCall and sends it, and its Async twin does the same through SendAsync. The
 * plain form of each returns only the Data of the ApiResponse. Requests go through the
 * Configuration held on the instance, which the constructors set.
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
    /// The portal groups (applications and roles) of a company.
    /// </summary>
    public partial class GroupsApi : IGroupsApi
    {
        /// <summary>
        /// An instance bound to the portal at the given base address; answers of status 400 and
        /// above throw <see cref="ApiException"/>.
        /// </summary>
        public GroupsApi(String basePath)
        {
            Configuration = new Configuration(basePath);
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// With no argument or null, the instance uses the shared Configuration.Default, so changes
        /// to that default reach every instance built this way. The string constructor instead
        /// makes a Configuration of its own.
        /// </summary>
        public GroupsApi(Configuration configuration = null)
        {
            Configuration = configuration ?? Configuration.Default;
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public Configuration Configuration { get; set; }

        public ExceptionFactory ExceptionFactory { get; set; }

        public String GetBasePath()
        {
            // Yields null rather than throwing when the RestClient has no base URL set.
            return Configuration.ApiClient.RestClient.BaseUrl?.ToString();
        }

        public CompanyGroupsResponse CoreCompaniesCompanyIdGroupsGet(LowerCaseString companyId, string authorization)
        {
            return CoreCompaniesCompanyIdGroupsGetWithHttpInfo(companyId, authorization).Data;
        }

        public ApiResponse<CompanyGroupsResponse> CoreCompaniesCompanyIdGroupsGetWithHttpInfo(LowerCaseString companyId, string authorization)
        {
            // The companyId fills the {companyId} placeholder named in the template, and the
            // caller's authorization string goes out unchanged as the Authorization header.
            return new ApiCall(this, "CoreCompaniesCompanyIdGroupsGet", Method.GET, "/core/companies/{companyId}/groups").Path("companyId", companyId).Header("Authorization", authorization)
                .Send<CompanyGroupsResponse>();
        }

        public async Task<CompanyGroupsResponse> CoreCompaniesCompanyIdGroupsGetAsync(LowerCaseString companyId, string authorization)
        {
            // The parentheses make Data read from the awaited ApiResponse rather than from the
            // Task.
            return (await CoreCompaniesCompanyIdGroupsGetAsyncWithHttpInfo(companyId, authorization)).Data;
        }

        public async Task<ApiResponse<CompanyGroupsResponse>> CoreCompaniesCompanyIdGroupsGetAsyncWithHttpInfo(LowerCaseString companyId, string authorization)
        {
            return await new ApiCall(this, "CoreCompaniesCompanyIdGroupsGet", Method.GET, "/core/companies/{companyId}/groups").Path("companyId", companyId).Header("Authorization", authorization)
                .SendAsync<CompanyGroupsResponse>();
        }
    }
}
