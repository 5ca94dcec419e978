/*
 * Declares employment operations nested under a company and extends IApiAccessor for the shared
 * configuration and exception handling. Each of the four operations appears as a plain call, a
 * WithHttpInfo call wrapped in ApiResponse, and async versions of both. Arguments follow one
 * order: the request body, then companyId, then employmentId where it is used. All ids are passed
 * as strings.
 */
using System.Threading.Tasks;
using RestSharp;

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Services
{
    public interface IEmploymentApi : IApiAccessor
    {
        /// <summary>
        /// The plain form returns void, so a caller who needs the response wrapper must use the
        /// WithHttpInfo form, which yields ApiResponse&lt;object&gt;.
        /// </summary>
        void CoreCompaniesCompanyIdEmploymentsEmploymentIdPatch(UpdateEmploymentRequest body, string companyId, string employmentId);

        ApiResponse<object> CoreCompaniesCompanyIdEmploymentsEmploymentIdPatchWithHttpInfo(UpdateEmploymentRequest body, string companyId, string employmentId);

        /// <summary>
        /// The services patch and services post take the same EmploymentServiceRequest type. Only
        /// the patch returns an EmploymentResponse; the post returns void, or
        /// ApiResponse&lt;object&gt; in its WithHttpInfo form.
        /// </summary>
        EmploymentResponse CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPatch(EmploymentServiceRequest body, string companyId, string employmentId);

        ApiResponse<EmploymentResponse> CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPatchWithHttpInfo(EmploymentServiceRequest body, string companyId, string employmentId);

        void CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPost(EmploymentServiceRequest body, string companyId, string employmentId);

        ApiResponse<object> CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPostWithHttpInfo(EmploymentServiceRequest body, string companyId, string employmentId);

        /// <summary>
        /// Creating an employment needs only the company id, not an employment id. The result is an
        /// EmploymentResponse.
        /// </summary>
        EmploymentResponse CoreCompaniesCompanyIdEmploymentsPost(CreateEmploymentRequest body, string companyId);

        ApiResponse<EmploymentResponse> CoreCompaniesCompanyIdEmploymentsPostWithHttpInfo(CreateEmploymentRequest body, string companyId);

        Task CoreCompaniesCompanyIdEmploymentsEmploymentIdPatchAsync(UpdateEmploymentRequest body, string companyId, string employmentId);

        Task<ApiResponse<object>> CoreCompaniesCompanyIdEmploymentsEmploymentIdPatchAsyncWithHttpInfo(UpdateEmploymentRequest body, string companyId, string employmentId);

        Task<EmploymentResponse> CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPatchAsync(EmploymentServiceRequest body, string companyId, string employmentId);

        Task<ApiResponse<EmploymentResponse>> CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPatchAsyncWithHttpInfo(EmploymentServiceRequest body, string companyId, string employmentId);

        Task CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPostAsync(EmploymentServiceRequest body, string companyId, string employmentId);

        Task<ApiResponse<object>> CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPostAsyncWithHttpInfo(EmploymentServiceRequest body, string companyId, string employmentId);

        Task<EmploymentResponse> CoreCompaniesCompanyIdEmploymentsPostAsync(CreateEmploymentRequest body, string companyId);

        Task<ApiResponse<EmploymentResponse>> CoreCompaniesCompanyIdEmploymentsPostAsyncWithHttpInfo(CreateEmploymentRequest body, string companyId);
    }
}
