/*
 * Builds the requests for the company endpoints and hands each to ApiClient.CallAsync, which fills
 * in the path, adds the token and body, and turns error answers into exceptions through
 * ExceptionFactory. Every method returns the call's task without awaiting it.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Services
{
    /// <summary>
    /// Company calls of the wage verification API: create and update a company, its services and its wage verification settings.
    /// </summary>
    public class CoreApi : IApiAccessor
    {
        public CoreApi() : this(new Configuration())
        {
        }

        public CoreApi(string basePath) : this(new Configuration(basePath))
        {
        }

        /// <summary>
        /// The base path and access token are read from the configuration on each call, so a later
        /// change to Configuration affects the calls made after it.
        /// </summary>
        public CoreApi(Configuration configuration)
        {
            Configuration = configuration;
            ExceptionFactory = ApiClient.DefaultExceptionFactory;
        }

        public Configuration Configuration { get; set; }

        /// <summary>
        /// Setting this to null makes calls return the response for any status instead of throwing.
        /// </summary>
        public ExceptionFactory ExceptionFactory { get; set; }

        public string GetBasePath()
        {
            return Configuration.BasePath;
        }

        /// <summary>
        /// Typed as object, so the answer body is not parsed and Data is null; only the status code
        /// and headers carry information.
        /// </summary>
        public Task<ApiResponse<object>> CoreCompaniesPostAsyncWithHttpInfo(CreateCompanyRequest body)
        {
            return ApiClient.CallAsync<object>(this, "CoreCompaniesPost", Method.POST, "/core/companies",
                new Dictionary<string, string>(), body);
        }

        public Task<ApiResponse<object>> CoreCompaniesCompanyIdPatchAsyncWithHttpInfo(UpdateCompanyRequest body, string companyId)
        {
            return ApiClient.CallAsync<object>(this, "CoreCompaniesCompanyIdPatch", Method.PATCH, "/core/companies/{companyId}",
                new Dictionary<string, string> { { "companyId", companyId } }, body);
        }

        /// <summary>
        /// This is the only method here whose answer body is parsed as a JSON string.
        /// </summary>
        public Task<ApiResponse<string>> CoreCompaniesCompanyIdServicesPostAsyncWithHttpInfo(CompanyRegisterServicesRequest body, string companyId)
        {
            return ApiClient.CallAsync<string>(this, "CoreCompaniesCompanyIdServicesPost", Method.POST, "/core/companies/{companyId}/services",
                new Dictionary<string, string> { { "companyId", companyId } }, body);
        }

        /// <summary>
        /// A null companyId throws an ApiException with code 400 before any request is sent.
        /// </summary>
        public Task<ApiResponse<List<WageVerificationSettingResponse>>> CoreCompaniesCompanyIdWageVerificationSettingsGetAsyncWithHttpInfo(string companyId)
        {
            return ApiClient.CallAsync<List<WageVerificationSettingResponse>>(this, "CoreCompaniesCompanyIdWageVerificationSettingsGet", Method.GET, "/core/companies/{companyId}/wage-verification/settings",
                new Dictionary<string, string> { { "companyId", companyId } });
        }
    }
}
