/*
 * Declares the asynchronous operations against the wage verification service: company registration
 * and details, opt-in status, employee records, employment services and per-period pay data. Every
 * method takes an access token first and wraps its outcome in an IResult, some of which carry a
 * typed value. Most other parameters are optional and default to null, so callers pass only the
 * fields they name, usually as named arguments. The employee and pay-data methods also require a
 * CancellationToken in second position; the company-level methods take none.
 */
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.WageVerification.Domain;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public interface IWageVerificationService
    {
        /// <summary>
        /// Registration takes the same company fields as PatchCompanyDetails, plus account number,
        /// subscription number and suppressEmails, none of which the patch call accepts.
        /// </summary>
        Task<IResult> RegisterCompany(
            string accessToken,
            string companyId = null,
            string companyName = null,
            string addressLine1 = null,
            string addressLine2 = null,
            string addressLine3 = null,
            string addressLine4 = null,
            string addressLine5 = null,
            string country = null,
            string email = null,
            string telephone = null,
            string information = null,
            string postcode = null,
            string paye = null,
            string accountNumber = null,
            string subscriptionNumber = null,
            bool? suppressEmails = null
        );

        /// <summary>
        /// Patch counterpart of RegisterCompany: every field after the access token defaults to
        /// null, so a call that names only companyId and the changed fields compiles.
        /// </summary>
        Task<IResult> PatchCompanyDetails(
            string accessToken,
            string companyId = null,
            string companyName = null,
            string addressLine1 = null,
            string addressLine2 = null,
            string addressLine3 = null,
            string addressLine4 = null,
            string addressLine5 = null,
            string country = null,
            string email = null,
            string telephone = null,
            string information = null,
            string postcode = null,
            string paye = null
        );

        /// <summary>
        /// Returns a named tuple in which hasConsented is a plain bool but optedIn is nullable, so
        /// callers must handle a null opt-in separately from false.
        /// </summary>
        Task<IResult<(bool hasConsented, bool? optedIn)>> GetCompanyOptInStatus(string accessToken, string companyId);

        /// <summary>
        /// Takes only a company id and the suppressEmails flag, not the company details that
        /// RegisterCompany sends.
        /// </summary>
        Task<IResult> AddWageVerificationService(
            string accessToken,
            string companyId = null,
            bool? suppressEmails = null
        );

        /// <summary>
        /// Yields the opted-in employees as a list of strings; unlike most other methods, companyId
        /// has no default here.
        /// </summary>
        Task<IResult<List<string>>> GetOptedInEmployees(string accessToken, string companyId);

        /// <summary>
        /// Accepts the same employee fields as PatchEmployee except isEmailEnabled, which only the
        /// patch call takes, and returns a string result.
        /// </summary>
        Task<IResult<string>> PostEmployee(
            string accessToken,
            CancellationToken ct,
            string companyId = null,
            string employeeId = null,
            string firstname = null,
            string surname = null,
            string rtiPayrollId = null,
            string reference = null,
            string niNumber = null,
            string email = null,
            string payFrequency = null,
            bool? director = null,
            string deptRef = null,
            string deptName = null,
            string costCentreRef = null,
            string costCentreName = null,
            DateTime? employmentStartDate = null,
            DateTime? employmentEndDate = null,
            string worksNumber = null,
            DateTime? dateOfBirth = null,
            string telephone = null,
            string country = null,
            bool? wvOptOut = null,
            string postcode = null
        );

        /// <summary>
        /// Has the same fields as PostEmployee plus isEmailEnabled; wvOptOut is set per employee,
        /// separately from the company-wide optOutStatus of PatchWageVerificationStatus.
        /// </summary>
        Task<IResult<string>> PatchEmployee(
            string accessToken,
            CancellationToken ct,
            string companyId = null,
            string employeeId = null,
            string firstname = null,
            string surname = null,
            string rtiPayrollId = null,
            string reference = null,
            string niNumber = null,
            string email = null,
            bool? isEmailEnabled = null,
            string payFrequency = null,
            bool? director = null,
            string deptRef = null,
            string deptName = null,
            string costCentreRef = null,
            string costCentreName = null,
            DateTime? employmentStartDate = null,
            DateTime? employmentEndDate = null,
            string worksNumber = null,
            DateTime? dateOfBirth = null,
            string telephone = null,
            string country = null,
            bool? wvOptOut = null,
            string postcode = null
        );

        /// <summary>
        /// Takes a company id, an employee id and a service string, all optional, and returns a
        /// string result.
        /// </summary>
        Task<IResult<string>> PostEmploymentService(
            string accessToken,
            CancellationToken ct,
            string companyId = null,
            string employeeId = null,
            string service = null
        );

        /// <summary>
        /// Sends one employee's figures for one pay period and returns an IPeriodSummary for the
        /// stored record. Factored payments, payments and deductions are passed as three separate
        /// PayloadPaymentDeduction lists rather than one combined list.
        /// </summary>
        Task<IResult<IPeriodSummary>> PostWageVerificationData(
            string accessToken,
            CancellationToken ct,
            string companyId = null,
            string employeeId = null,
            string firstname = null,
            string surname = null,
            DateTime? employmentStartDate = null,
            string niNumber = null,
            string payFrequency = null,
            DateTime? payDate = null,
            DateTime? periodStart = null,
            DateTime? periodEnd = null,
            string currency = null,
            decimal? grossBasicAnnual = null,
            decimal? rollingGrossAnnual = null,
            decimal? rollingNetAnnual = null,
            decimal? grossEarnings = null,
            decimal? grossVariableEarnings = null,
            decimal? totalTaxableEarnings = null,
            decimal? taxDeduction = null,
            decimal? nationalInsuranceDeduction = null,
            decimal? studentLoanDeduction = null,
            decimal? pensionDeduction = null,
            decimal? reimbursementsAllowances = null,
            decimal? totalDeductions = null,
            decimal? netEarnings = null,
            List<PayloadPaymentDeduction> factoredPayments = null,
            List<PayloadPaymentDeduction> payments = null,
            List<PayloadPaymentDeduction> deductions = null,
            bool? isAdvanced = null,
            decimal? periodsAdvanced = null,
            decimal? totalSalarySacrificeAmount = null,
            decimal? totalBIK = null,
            decimal? postGraduateLoanDeduction = null,
            decimal? totalAEODeductions = null,
            decimal? loanRepayments = null,
            decimal? statutoryParentalPayments = null,
            decimal? statutorySickPay = null,
            decimal? ytdTaxableEarnings = null,
            decimal? ytdGrossIncome = null,
            decimal? ytdNetIncome = null,
            DateTime? updatedDate = null,
            bool? isDirector = null,
            string taxCode = null,
            string paymentMethod = null
        );

        /// <summary>
        /// Its parameter list matches PostWageVerificationData one for one, so a field added to one
        /// call is not automatically available on the other.
        /// </summary>
        Task<IResult<IPeriodSummary>> PatchWageVerificationData(
            string accessToken,
            CancellationToken ct,
            string companyId = null,
            string employeeId = null,
            string firstname = null,
            string surname = null,
            DateTime? employmentStartDate = null,
            string niNumber = null,
            string payFrequency = null,
            DateTime? payDate = null,
            DateTime? periodStart = null,
            DateTime? periodEnd = null,
            string currency = null,
            decimal? grossBasicAnnual = null,
            decimal? rollingGrossAnnual = null,
            decimal? rollingNetAnnual = null,
            decimal? grossEarnings = null,
            decimal? grossVariableEarnings = null,
            decimal? totalTaxableEarnings = null,
            decimal? taxDeduction = null,
            decimal? nationalInsuranceDeduction = null,
            decimal? studentLoanDeduction = null,
            decimal? pensionDeduction = null,
            decimal? reimbursementsAllowances = null,
            decimal? totalDeductions = null,
            decimal? netEarnings = null,
            List<PayloadPaymentDeduction> factoredPayments = null,
            List<PayloadPaymentDeduction> payments = null,
            List<PayloadPaymentDeduction> deductions = null,
            bool? isAdvanced = null,
            decimal? periodsAdvanced = null,
            decimal? totalSalarySacrificeAmount = null,
            decimal? totalBIK = null,
            decimal? postGraduateLoanDeduction = null,
            decimal? totalAEODeductions = null,
            decimal? loanRepayments = null,
            decimal? statutoryParentalPayments = null,
            decimal? statutorySickPay = null,
            decimal? ytdTaxableEarnings = null,
            decimal? ytdGrossIncome = null,
            decimal? ytdNetIncome = null,
            DateTime? updatedDate = null,
            bool? isDirector = null,
            string taxCode = null,
            string paymentMethod = null
        );

        /// <summary>
        /// Identifies the data to delete by company, employee, period start and period end, all
        /// optional, and returns a string result.
        /// </summary>
        Task<IResult<string>> DeleteVerificationData(
            string accessToken,
            CancellationToken ct,
            string companyId = null,
            string employeeId = null,
            DateTime? periodStart = null,
            DateTime? periodEnd = null
        );

        /// <summary>
        /// Unlike every other optional parameter in this interface, optOutStatus is a non-nullable
        /// bool that defaults to false, so omitting it passes false rather than null.
        /// </summary>
        Task<IResult> PatchWageVerificationStatus(
            string accessToken,
            string companyId = null,
            bool optOutStatus = false
        );
    }
}
