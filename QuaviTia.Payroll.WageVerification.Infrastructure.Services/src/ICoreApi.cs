/*
 * Declares company-level operations and extends IApiAccessor, so every implementation also carries
 * the shared Configuration, base path and ExceptionFactory. Each of the four operations comes in
 * four forms: a plain call, a WithHttpInfo call that returns an ApiResponse wrapper, and async
 * versions of both that return a Task. Where the plain call returns void, its WithHttpInfo form
 * uses ApiResponse<object>.
 */
using System.Threading.Tasks;
using RestSharp;

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Services
{
    public interface ICoreApi : IApiAccessor
    {
        void CoreCompaniesCompanyIdPatch(UpdateCompanyRequest body, string companyId);

        ApiResponse<object> CoreCompaniesCompanyIdPatchWithHttpInfo(UpdateCompanyRequest body, string companyId);

        /// <summary>
        /// The request body comes first and the company id second. The same order holds in the
        /// WithHttpInfo and async forms.
        /// </summary>
        string CoreCompaniesCompanyIdServicesPost(CompanyRegisterServicesRequest body, string companyId);

        ApiResponse<string> CoreCompaniesCompanyIdServicesPostWithHttpInfo(CompanyRegisterServicesRequest body, string companyId);

        /// <summary>
        /// filter defaults to null, so callers may leave it out. The async forms keep the same
        /// default.
        /// </summary>
        void CoreCompaniesCompanyIdSettingsGet(string companyId, string filter = null);

        ApiResponse<object> CoreCompaniesCompanyIdSettingsGetWithHttpInfo(string companyId, string filter = null);

        CompanyResponse CoreCompaniesPost(CreateCompanyRequest body);

        ApiResponse<CompanyResponse> CoreCompaniesPostWithHttpInfo(CreateCompanyRequest body);

        Task CoreCompaniesCompanyIdPatchAsync(UpdateCompanyRequest body, string companyId);

        Task<ApiResponse<object>> CoreCompaniesCompanyIdPatchAsyncWithHttpInfo(UpdateCompanyRequest body, string companyId);

        Task<string> CoreCompaniesCompanyIdServicesPostAsync(CompanyRegisterServicesRequest body, string companyId);

        Task<ApiResponse<string>> CoreCompaniesCompanyIdServicesPostAsyncWithHttpInfo(CompanyRegisterServicesRequest body, string companyId);

        Task CoreCompaniesCompanyIdSettingsGetAsync(string companyId, string filter = null);

        Task<ApiResponse<object>> CoreCompaniesCompanyIdSettingsGetAsyncWithHttpInfo(string companyId, string filter = null);

        Task<CompanyResponse> CoreCompaniesPostAsync(CreateCompanyRequest body);

        Task<ApiResponse<CompanyResponse>> CoreCompaniesPostAsyncWithHttpInfo(CreateCompanyRequest body);
    }
}
