/*
 * Reads a company's settings and HR settings from the portal. In the sync and async forms, a
 * WithHttpInfo method builds and sends the request through ApiCall and returns the whole
 * ApiResponse, and the plain method unwraps its Data. The settings read sends the same path, query
 * and result type as the one in PayslipsApi.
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
    /// HR settings of a company.
    /// </summary>
    public partial class HRApi : IHRApi
    {
        /// <summary>
        /// An instance bound to the portal at the given base address; answers of status 400 and
        /// above throw <see cref="ApiException"/>.
        /// </summary>
        public HRApi(String basePath)
        {
            Configuration = new Configuration(basePath);
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        /// <summary>
        /// A null or absent configuration falls back to the shared Configuration.Default.
        /// </summary>
        public HRApi(Configuration configuration = null)
        {
            Configuration = configuration ?? Configuration.Default;
            ExceptionFactory = Configuration.DefaultExceptionFactory;
        }

        public Configuration Configuration { get; set; }

        public ExceptionFactory ExceptionFactory { get; set; }

        public String GetBasePath()
        {
            // Returns null when the RestClient's BaseUrl is unset.
            return Configuration.ApiClient.RestClient.BaseUrl?.ToString();
        }

        public SettingsResponse CoreCompaniesCompanyIdSettingsGet(LowerCaseString companyId, string authorization, string filter = null)
        {
            return CoreCompaniesCompanyIdSettingsGetWithHttpInfo(companyId, authorization, filter).Data;
        }

        public ApiResponse<SettingsResponse> CoreCompaniesCompanyIdSettingsGetWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null)
        {
            // The filter argument travels as the query parameter named $filter, dollar sign
            // included, and it defaults to null.
            return new ApiCall(this, "CoreCompaniesCompanyIdSettingsGet", Method.GET, "/core/companies/{companyId}/settings").Path("companyId", companyId).Header("Authorization", authorization).Query("$filter", filter)
                .Send<SettingsResponse>();
        }

        public async Task<SettingsResponse> CoreCompaniesCompanyIdSettingsGetAsync(LowerCaseString companyId, string authorization, string filter = null)
        {
            // The parentheses make Data read from the awaited ApiResponse, not from the Task.
            return (await CoreCompaniesCompanyIdSettingsGetAsyncWithHttpInfo(companyId, authorization, filter)).Data;
        }

        public async Task<ApiResponse<SettingsResponse>> CoreCompaniesCompanyIdSettingsGetAsyncWithHttpInfo(LowerCaseString companyId, string authorization, string filter = null)
        {
            return await new ApiCall(this, "CoreCompaniesCompanyIdSettingsGet", Method.GET, "/core/companies/{companyId}/settings").Path("companyId", companyId).Header("Authorization", authorization).Query("$filter", filter)
                .SendAsync<SettingsResponse>();
        }

        public ApiResponse<HRSetting[]> CompaniesCompanyIdHrSettingsGetWithHttpInfo(LowerCaseString companyId, string authorization)
        {
            // Unlike the settings call, this path has no /core prefix, and the answer is read as a
            // plain HRSetting array rather than a response wrapper type.
            return new ApiCall(this, "CompaniesCompanyIdHrSettingsGet", Method.GET, "/companies/{companyId}/hr-settings").Path("companyId", companyId).Header("Authorization", authorization)
                .Send<HRSetting[]>();
        }
    }
}
