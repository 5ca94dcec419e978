/*
 * Declares wage-verification operations and extends IApiAccessor, so implementations share its
 * Configuration, base path and ExceptionFactory. Payrolls are addressed through a chain of string
 * ids: companyId, then employmentId, then wageVerificationPayrollId. Each of the five operations
 * has a plain call, a WithHttpInfo call returning an ApiResponse wrapper, and async versions of
 * both returning a Task. The create call returns a WageVerificationPayrollResponse and the records
 * query returns an EmploymentRecordsResponse. Delete, payroll patch and settings patch return
 * void, or ApiResponse<object> in their WithHttpInfo forms.
 */
using System.Threading.Tasks;
using RestSharp;

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Services
{
    public interface IWageVerificationApi : IApiAccessor
    {
        /// <summary>
        /// The create call takes a CreateWageVerificationPayrollRequest body plus companyId and
        /// employmentId, but no payroll id.
        /// </summary>
        WageVerificationPayrollResponse WageVerificationCompaniesCompanyIdEmploymentsEmploymentIdPayrollsPost(CreateWageVerificationPayrollRequest body, string companyId, string employmentId);

        ApiResponse<WageVerificationPayrollResponse> WageVerificationCompaniesCompanyIdEmploymentsEmploymentIdPayrollsPostWithHttpInfo(CreateWageVerificationPayrollRequest body, string companyId, string employmentId);

        /// <summary>
        /// Delete is the only payroll operation here without a request body. It takes just the
        /// three ids, in the order company, employment, payroll.
        /// </summary>
        void WageVerificationCompaniesCompanyIdEmploymentsEmploymentIdPayrollsWageVerificationPayrollIdDelete(string companyId, string employmentId, string wageVerificationPayrollId);

        ApiResponse<object> WageVerificationCompaniesCompanyIdEmploymentsEmploymentIdPayrollsWageVerificationPayrollIdDeleteWithHttpInfo(string companyId, string employmentId, string wageVerificationPayrollId);

        /// <summary>
        /// The body comes first, followed by all three ids in the same order that delete uses.
        /// </summary>
        void WageVerificationCompaniesCompanyIdEmploymentsEmploymentIdPayrollsWageVerificationPayrollIdPatch(UpdateWageVerificationPayrollRequest body, string companyId, string employmentId, string wageVerificationPayrollId);

        ApiResponse<object> WageVerificationCompaniesCompanyIdEmploymentsEmploymentIdPayrollsWageVerificationPayrollIdPatchWithHttpInfo(UpdateWageVerificationPayrollRequest body, string companyId, string employmentId, string wageVerificationPayrollId);

        /// <summary>
        /// Takes only companyId, so the records it returns are not narrowed to one employment by
        /// any argument.
        /// </summary>
        EmploymentRecordsResponse WageVerificationCompaniesCompanyIdEmploymentsRecordsGet(string companyId);

        ApiResponse<EmploymentRecordsResponse> WageVerificationCompaniesCompanyIdEmploymentsRecordsGetWithHttpInfo(string companyId);

        /// <summary>
        /// Settings are set per company with a WageVerificationSettingRequest body. The result is
        /// void, or ApiResponse&lt;object&gt; from the WithHttpInfo form.
        /// </summary>
        void WageVerificationCompaniesCompanyIdSettingsPatch(WageVerificationSettingRequest body, string companyId);

        ApiResponse<object> WageVerificationCompaniesCompanyIdSettingsPatchWithHttpInfo(WageVerificationSettingRequest body, string companyId);

        Task<WageVerificationPayrollResponse> WageVerificationCompaniesCompanyIdEmploymentsEmploymentIdPayrollsPostAsync(CreateWageVerificationPayrollRequest body, string companyId, string employmentId);

        Task<ApiResponse<WageVerificationPayrollResponse>> WageVerificationCompaniesCompanyIdEmploymentsEmploymentIdPayrollsPostAsyncWithHttpInfo(CreateWageVerificationPayrollRequest body, string companyId, string employmentId);

        Task WageVerificationCompaniesCompanyIdEmploymentsEmploymentIdPayrollsWageVerificationPayrollIdDeleteAsync(string companyId, string employmentId, string wageVerificationPayrollId);

        Task<ApiResponse<object>> WageVerificationCompaniesCompanyIdEmploymentsEmploymentIdPayrollsWageVerificationPayrollIdDeleteAsyncWithHttpInfo(string companyId, string employmentId, string wageVerificationPayrollId);

        Task WageVerificationCompaniesCompanyIdEmploymentsEmploymentIdPayrollsWageVerificationPayrollIdPatchAsync(UpdateWageVerificationPayrollRequest body, string companyId, string employmentId, string wageVerificationPayrollId);

        Task<ApiResponse<object>> WageVerificationCompaniesCompanyIdEmploymentsEmploymentIdPayrollsWageVerificationPayrollIdPatchAsyncWithHttpInfo(UpdateWageVerificationPayrollRequest body, string companyId, string employmentId, string wageVerificationPayrollId);

        Task<EmploymentRecordsResponse> WageVerificationCompaniesCompanyIdEmploymentsRecordsGetAsync(string companyId);

        Task<ApiResponse<EmploymentRecordsResponse>> WageVerificationCompaniesCompanyIdEmploymentsRecordsGetAsyncWithHttpInfo(string companyId);

        Task WageVerificationCompaniesCompanyIdSettingsPatchAsync(WageVerificationSettingRequest body, string companyId);

        Task<ApiResponse<object>> WageVerificationCompaniesCompanyIdSettingsPatchAsyncWithHttpInfo(WageVerificationSettingRequest body, string companyId);
    }
}
