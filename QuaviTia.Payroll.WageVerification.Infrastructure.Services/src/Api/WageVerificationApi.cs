/*
 * Builds the requests for the wage verification endpoints of a company and its employments and
 * passes each to ApiClient.CallAsync. Payroll records of an employment can be created, patched or
 * deleted by id, and the company's settings patched; only the records list reads a body from the
 * answer. Errors come back as exceptions from ExceptionFactory, which starts as
 * ApiClient.DefaultExceptionFactory.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RestSharp;

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Services
{
    /// <summary>
    /// Wage verification calls: the payroll records of an employment, the employments taking part and the company's opt-out setting.
    /// </summary>
    public class WageVerificationApi : IApiAccessor
    {
        public WageVerificationApi() : this(new Configuration())
        {
        }

        public WageVerificationApi(string basePath) : this(new Configuration(basePath))
        {
        }

        /// <summary>
        /// Configuration is kept as given; its base path and access token are read again on every
        /// call.
        /// </summary>
        public WageVerificationApi(Configuration configuration)
        {
            Configuration = configuration;
            ExceptionFactory = ApiClient.DefaultExceptionFactory;
        }

        public Configuration Configuration { get; set; }

        /// <summary>
        /// Setting this to null turns off error checking, so error statuses come back as ordinary
        /// responses.
        /// </summary>
        public ExceptionFactory ExceptionFactory { get; set; }

        public string GetBasePath()
        {
            return Configuration.BasePath;
        }

        /// <summary>
        /// The answer body is parsed as a JSON list of strings; an empty body gives null Data
        /// rather than an empty list.
        /// </summary>
        public Task<ApiResponse<List<string>>> WageVerificationCompaniesCompanyIdEmploymentsRecordsGetListAsyncWithHttpInfo(string companyId)
        {
            return ApiClient.CallAsync<List<string>>(this, "WageVerificationCompaniesCompanyIdEmploymentsRecordsGetList", Method.GET, "/wage-verification/companies/{companyId}/employments/records",
                new Dictionary<string, string> { { "companyId", companyId } });
        }

        /// <summary>
        /// Creates one payroll record for an employment; Data stays null because the result is
        /// typed as object.
        /// </summary>
        public Task<ApiResponse<object>> WageVerificationCompaniesCompanyIdEmploymentsEmploymentIdPayrollsPostAsyncWithHttpInfo(CreateWageVerificationPayrollRequest body, string companyId, string employmentId)
        {
            return ApiClient.CallAsync<object>(this, "WageVerificationCompaniesCompanyIdEmploymentsEmploymentIdPayrollsPost", Method.POST, "/wage-verification/companies/{companyId}/employments/{employmentId}/payrolls",
                new Dictionary<string, string> { { "companyId", companyId }, { "employmentId", employmentId } }, body);
        }

        /// <summary>
        /// All three ids must be non-null, otherwise an ApiException with code 400 is thrown before
        /// anything is sent; each is escaped into its own path segment.
        /// </summary>
        public Task<ApiResponse<object>> WageVerificationCompaniesCompanyIdEmploymentsEmploymentIdPayrollsWageVerificationPayrollIdPatchAsyncWithHttpInfo(UpdateWageVerificationPayrollRequest body, string companyId, string employmentId, string wageVerificationPayrollId)
        {
            return ApiClient.CallAsync<object>(this, "WageVerificationCompaniesCompanyIdEmploymentsEmploymentIdPayrollsWageVerificationPayrollIdPatch", Method.PATCH, "/wage-verification/companies/{companyId}/employments/{employmentId}/payrolls/{wageVerificationPayrollId}",
                new Dictionary<string, string> { { "companyId", companyId }, { "employmentId", employmentId }, { "wageVerificationPayrollId", wageVerificationPayrollId } }, body);
        }

        /// <summary>
        /// Sends no body, since none is passed to CallAsync.
        /// </summary>
        public Task<ApiResponse<object>> WageVerificationCompaniesCompanyIdEmploymentsEmploymentIdPayrollsWageVerificationPayrollIdDeleteAsyncWithHttpInfo(string companyId, string employmentId, string wageVerificationPayrollId)
        {
            return ApiClient.CallAsync<object>(this, "WageVerificationCompaniesCompanyIdEmploymentsEmploymentIdPayrollsWageVerificationPayrollIdDelete", Method.DELETE, "/wage-verification/companies/{companyId}/employments/{employmentId}/payrolls/{wageVerificationPayrollId}",
                new Dictionary<string, string> { { "companyId", companyId }, { "employmentId", employmentId }, { "wageVerificationPayrollId", wageVerificationPayrollId } });
        }

        /// <summary>
        /// The settings patch is addressed by company alone, with no employment in the path.
        /// </summary>
        public Task<ApiResponse<object>> WageVerificationCompaniesCompanyIdSettingsPatchAsyncWithHttpInfo(WageVerificationSettingRequest body, string companyId)
        {
            return ApiClient.CallAsync<object>(this, "WageVerificationCompaniesCompanyIdSettingsPatch", Method.PATCH, "/wage-verification/companies/{companyId}/settings",
                new Dictionary<string, string> { { "companyId", companyId } }, body);
        }
    }
}
