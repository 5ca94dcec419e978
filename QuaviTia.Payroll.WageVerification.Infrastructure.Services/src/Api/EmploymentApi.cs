/*
 * Builds the employment requests under a company and passes each to ApiClient.CallAsync, which
 * fills the path parameters, sends the JSON body with the configured token and raises errors
 * through ExceptionFactory.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Services
{
    /// <summary>
    /// Employment calls of the wage verification API: create and update a company's employments and add a service to one.
    /// </summary>
    public class EmploymentApi : IApiAccessor
    {
        public EmploymentApi() : this(new Configuration())
        {
        }

        public EmploymentApi(string basePath) : this(new Configuration(basePath))
        {
        }

        /// <summary>
        /// Every constructor ends here, so each instance starts with the default exception factory.
        /// </summary>
        public EmploymentApi(Configuration configuration)
        {
            Configuration = configuration;
            ExceptionFactory = ApiClient.DefaultExceptionFactory;
        }

        public Configuration Configuration { get; set; }

        public ExceptionFactory ExceptionFactory { get; set; }

        public string GetBasePath()
        {
            return Configuration.BasePath;
        }

        /// <summary>
        /// All three methods answer with object, so no body is parsed and the result's Data stays
        /// null.
        /// </summary>
        public Task<ApiResponse<object>> CoreCompaniesCompanyIdEmploymentsPostAsyncWithHttpInfo(CreateEmploymentRequest body, string companyId)
        {
            return ApiClient.CallAsync<object>(this, "CoreCompaniesCompanyIdEmploymentsPost", Method.POST, "/core/companies/{companyId}/employments",
                new Dictionary<string, string> { { "companyId", companyId } }, body);
        }

        /// <summary>
        /// Both ids are escaped into the path, so a value containing a slash stays one segment,
        /// e.g. "a/b" becomes "a%2Fb".
        /// </summary>
        public Task<ApiResponse<object>> CoreCompaniesCompanyIdEmploymentsEmploymentIdPatchAsyncWithHttpInfo(UpdateEmploymentRequest body, string companyId, string employmentId)
        {
            return ApiClient.CallAsync<object>(this, "CoreCompaniesCompanyIdEmploymentsEmploymentIdPatch", Method.PATCH, "/core/companies/{companyId}/employments/{employmentId}",
                new Dictionary<string, string> { { "companyId", companyId }, { "employmentId", employmentId } }, body);
        }

        /// <summary>
        /// A null companyId or employmentId throws an ApiException with code 400 and no request is
        /// made.
        /// </summary>
        public Task<ApiResponse<object>> CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPostAsyncWithHttpInfo(EmploymentServiceRequest body, string companyId, string employmentId)
        {
            return ApiClient.CallAsync<object>(this, "CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPost", Method.POST, "/core/companies/{companyId}/employments/{employmentId}/services",
                new Dictionary<string, string> { { "companyId", companyId }, { "employmentId", employmentId } }, body);
        }
    }
}
