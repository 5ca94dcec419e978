/*
 * Wraps generated HTTP clients for the company, employment and wage verification endpoints. Each
 * outcome is turned into a Result with Succeeded and Messages, so exceptions raised inside the try
 * blocks reach callers as data rather than throws. Every public method builds a fresh client
 * through one of three factory helpers, which pair the configured base path with the caller's
 * access token. Create calls treat a 409 conflict as "already there": company and employee posts
 * fall back to the matching patch, service registrations report success, and the wage verification
 * post retries as a patch. Wage verification payload ids are derived from the sanitised employee
 * id and the pay period, so post, patch and delete for one period all address the same record.
 */
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.WageVerification.Application;
using QuaviTia.Payroll.WageVerification.Domain;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Services
{
    /// <summary>
    /// Keeps no per-call state beyond the three readonly fields set in the constructor; each public
    /// method creates its own API client and its own Result.
    /// </summary>
    public class WageVerificationService : IWageVerificationService
    {
        /// <summary>
        /// Handed to every client factory on each call; when it is null or empty the factories fall
        /// back to the generated clients' parameterless constructors.
        /// </summary>
        private readonly string _baseApiPath;
        /// <summary>
        /// Receives the same create body object that PostWageVerificationData then posts; no other
        /// method here uses it.
        /// </summary>
        private readonly IWageVerificationPayloadWriter _payloadWriter;
        /// <summary>
        /// Declared as the non-generic ILogger so it can hold either the injected typed logger or
        /// the NullLogger fallback.
        /// </summary>
        private readonly ILogger _logger;

        public WageVerificationService(string baseApiPath, IWageVerificationPayloadWriter payloadWriter, ILogger<WageVerificationService> logger = null)
        {
            _baseApiPath = baseApiPath;
            _payloadWriter = payloadWriter;
            // The cast lets the null-coalescing operator combine the generic logger with
            // NullLogger.Instance, so the logging calls below need no null checks when no logger
            // is injected.
            _logger = (ILogger)logger ?? Microsoft.Extensions.Logging.Abstractions.NullLogger.Instance;
        }

        /// <summary>
        /// Creates the company, or updates its details when the API answers 409. On that conflict
        /// path the result mirrors the patch: success, or failure carrying the patch's own
        /// messages. Any other API status is logged as a warning and becomes a failed result
        /// holding the exception message.
        /// </summary>
        public async Task<IResult> RegisterCompany(string accessToken, string companyId = null, string companyName = null,
            string addressLine1 = null, string addressLine2 = null, string addressLine3 = null, string addressLine4 = null, string addressLine5 = null,
            string country = null, string email = null, string telephone = null, string information = null,
            string postcode = null, string paye = null, string accountNumber = null, string subscriptionNumber = null, bool? suppressEmails = null)
        {
            // Starts unset; every path below assigns Succeeded before the method returns.
            var result = new Result();
            try
            {
                var apiInstance = CreateCoreApi(_baseApiPath, accessToken);

                // The sanitised companyId becomes the new company's id, and later calls sanitise
                // the same raw id, so they address this company.
                var body = new CreateCompanyRequest(
                  name: companyName,
                  addressLine1: addressLine1,
                  addressLine2: addressLine2,
                  addressLine3: addressLine3,
                  addressLine4: addressLine4,
                  addressLine5: addressLine5,
                  country: "GB",
                  email: email,
                  telephone: telephone,
                  information: information,
                  postcode: postcode,
                  paye: paye,
                  suppressEmails: null,
                  accountsOfficeReference: accountNumber,
                  subscriptionNumber: subscriptionNumber,
                  id: companyId?.SanitiseId()
                );

                // The response is not inspected; reaching the next line counts as success, and
                // non-success statuses are handled in the catch blocks below.
                await apiInstance.CoreCompaniesPostAsyncWithHttpInfo(body);
                result.Succeeded = true;
            }
            catch (ApiException e)
            {
                // A conflict is read as "company already exists", so the same details are resent
                // as an update instead of failing the registration.
                if (e.ErrorCode == 409)
                {
                    // PatchCompanyDetails takes no account office reference, subscription number
                    // or email suppression flag, so those values are not resent on this path.
                    var apiResult = await PatchCompanyDetails(accessToken, companyId?.SanitiseId(), companyName, addressLine1, addressLine2, addressLine3, addressLine4, addressLine5, "GB", email, telephone, information, postcode, paye);
                    if (apiResult.Succeeded)
                    {
                        result.Succeeded = true;
                    }
                    else
                    {
                        result.Succeeded = false;
                        // The patch's messages are passed through so the caller sees why the
                        // fallback failed rather than the original conflict.
                        result.Messages = apiResult.Messages;
                    }
                }
                else
                {
                    // The status code is logged as a structured property, and the exception
                    // message becomes the single entry in Messages.
                    _logger.LogWarning(e, "API call failed. Operation={Operation} StatusCode={StatusCode}", nameof(RegisterCompany), e.ErrorCode);
                    result.Succeeded = false;
                    result.Messages = new List<string> { e.Message };
                }
            }
            catch (Exception e)
            {
                // Anything that is not an ApiException is logged at error level and reported the
                // same way as an API failure.
                _logger.LogError(e, "Unexpected error. Operation={Operation}", nameof(RegisterCompany));
                result.Succeeded = false;
                result.Messages = new List<string> { e.Message };
            }
            return result;
        }

        /// <summary>
        /// Sends a partial update of the company's details. API errors of every status, and any
        /// other exception, become a failed result with the exception message and an error log; no
        /// status gets special handling.
        /// </summary>
        public async Task<IResult> PatchCompanyDetails(string accessToken, string companyId = null, string companyName = null,
            string addressLine1 = null, string addressLine2 = null, string addressLine3 = null, string addressLine4 = null, string addressLine5 = null,
            string country = null, string email = null, string telephone = null, string information = null,
            string postcode = null, string paye = null)
        {
            var result = new Result();
            try
            {
                var apiInstance = CreateCoreApi(_baseApiPath, accessToken);
                var body = new UpdateCompanyRequest(
                    name: companyName,
                    addressLine1: addressLine1,
                    addressLine2: addressLine2,
                    addressLine3: addressLine3,
                    addressLine4: addressLine4,
                    addressLine5: addressLine5,
                    country: "GB",
                    email: email,
                    telephone: telephone,
                    information: information,
                    postcode: postcode,
                    paye: paye
                );

                // The body comes first and the sanitised company id second, matching the client's
                // argument order.
                await apiInstance.CoreCompaniesCompanyIdPatchAsyncWithHttpInfo(body, companyId?.SanitiseId());

                result.Succeeded = true;
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Unexpected error. Operation={Operation}", nameof(PatchCompanyDetails));
                result.Succeeded = false;
                result.Messages = new List<string> { e.Message };
            }
            return result;
        }

        /// <summary>
        /// Returns (hasConsented, optedIn) from the company's wage verification settings. Traced
        /// cases: if the first settings entry has WvOptOut false, the result is (true, true); an
        /// empty list gives (false, false); a 404 or 403 gives (false, null) and still counts as
        /// success. Callers must read the tuple, not Succeeded, to tell these cases apart.
        /// </summary>
        public async Task<IResult<(bool hasConsented, bool? optedIn)>> GetCompanyOptInStatus(string accessToken, string companyId)
        {
            var result = new Result<(bool hasConsented, bool? optedIn)>();
            try
            {
                var apiInstance = CreateCoreApi(_baseApiPath, accessToken);
                // Only the Data part of the response is kept; the status and headers are
                // discarded.
                var apiResult = (await apiInstance.CoreCompaniesCompanyIdWageVerificationSettingsGetAsyncWithHttpInfo(companyId?.SanitiseId())).Data;

                // Only the first settings entry is consulted, and any further entries are ignored.
                var settings = apiResult.FirstOrDefault();
                // optedIn is the negation of the stored opt-out flag, and hasConsented is true
                // whenever any settings entry exists.
                result.Data = settings != null
                    ? (true, !settings.WvOptOut)
                    : (false, false);
                result.Succeeded = true;
            }
            catch (ApiException e)
            {
                // Not found and forbidden are treated as "no settings available" rather than as
                // errors. The null optedIn marks the status as unknown, which differs from the
                // false returned for an empty list.
                if (new[] { 404, 403 }.Contains(e.ErrorCode))
                {
                    result.Data = (false, null);
                    result.Succeeded = true;
                }
                else
                {
                    _logger.LogWarning(e, "API call failed. Operation={Operation} StatusCode={StatusCode}", nameof(GetCompanyOptInStatus), e.ErrorCode);
                    result.Succeeded = false;
                    result.Messages = new List<string> { e.Message };
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Unexpected error. Operation={Operation}", nameof(GetCompanyOptInStatus));
                result.Succeeded = false;
                result.Messages = new List<string> { e.Message };
            }
            return result;
        }

        /// <summary>
        /// Registers the wage verification service for the company. Because a 409 is reported as
        /// success, calling this for a company that already has the service gives the same result
        /// as the first call.
        /// </summary>
        public async Task<IResult> AddWageVerificationService(string accessToken, string companyId = null, bool? suppressEmails = null)
        {
            var result = new Result();
            try
            {
                var apiInstance = CreateCoreApi(_baseApiPath, accessToken);
                // The request lists exactly one service, WAGEVERIFICATION.
                var bodyResult = new CompanyRegisterServicesRequest(
                    services: new List<CompanyRegisterServicesRequest.ServicesEnum> { CompanyRegisterServicesRequest.ServicesEnum.WAGEVERIFICATION }
                );

                await apiInstance.CoreCompaniesCompanyIdServicesPostAsyncWithHttpInfo(bodyResult, companyId.SanitiseId());
                result.Succeeded = true;
            }
            catch (ApiException e)
            {
                if (e.ErrorCode == 409)
                {
                    // The service is already enabled so we can assume success
                    result.Succeeded = true;
                }
                else
                {
                    _logger.LogWarning(e, "API call failed. Operation={Operation} StatusCode={StatusCode}", nameof(AddWageVerificationService), e.ErrorCode);
                    result.Succeeded = false;
                    result.Messages = new List<string> { e.Message };
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Unexpected error. Operation={Operation}", nameof(AddWageVerificationService));
                result.Succeeded = false;
                result.Messages = new List<string> { e.Message };
            }
            return result;
        }

        /// <summary>
        /// Lists the employment records the wage verification API returns for the company. The ids
        /// are sanitised so they match the form the other methods send.
        /// </summary>
        public async Task<IResult<List<string>>> GetOptedInEmployees(string accessToken, string companyId)
        {
            // Data starts as an empty list, so a failed call still hands back a non-null list
            // alongside Succeeded false.
            var result = new Result<List<string>> { Data = new List<string> { } };
            try
            {
                var apiInstance = CreateWageVerificationApi(_baseApiPath, accessToken);
                var apiResult = (await apiInstance.WageVerificationCompaniesCompanyIdEmploymentsRecordsGetListAsyncWithHttpInfo(companyId?.SanitiseId())).Data;

                // Each returned record is passed through SanitiseId, and the API's order is kept.
                result.Data = apiResult.Select(r => r.SanitiseId()).ToList();
                result.Succeeded = true;
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Unexpected error. Operation={Operation}", nameof(GetOptedInEmployees));
                result.Succeeded = false;
                result.Messages = new List<string> { e.Message };
            }
            return result;
        }

        /// <summary>
        /// Creates an employment record and falls back to PatchEmployee when the API reports 409.
        /// Data always holds the sanitised employee id, whatever the outcome, so the caller can
        /// tell which employee a failure concerns.
        /// </summary>
        public async Task<IResult<string>> PostEmployee(string accessToken, CancellationToken ct, string companyId = null, string employeeId = null, string firstname = null, string surname = null, string rtiPayrollId = null, string reference = null, string niNumber = null, string email = null, string payFrequency = null,
            bool? director = null, string deptRef = null, string deptName = null, string costCentreRef = null, string costCentreName = null,
            DateTime? employmentStartDate = null, DateTime? employmentEndDate = null, string worksNumber = null, DateTime? dateOfBirth = null, string telephone = null, string country = null, bool? wvOptOut = null, string postcode = null)
        {
            // Data is set before the try, so it is present even when the call fails.
            var result = new Result<string> { Data = employeeId.SanitiseId() };
            try
            {
                var apiInstance = CreateEmploymentApi(_baseApiPath, accessToken);

                // A blank or whitespace-only email is sent as null. payFrequency is converted from
                // its string form to the request's own enum.
                var body = new CreateEmploymentRequest(
                    id: employeeId.SanitiseId(),
                    firstName: firstname,
                    surname: surname,
                    rtiPayrollId: rtiPayrollId,
                    reference: reference,
                    niNumber: niNumber,
                    email: !string.IsNullOrWhiteSpace(email) ? email : null,
                    payFrequency: payFrequency.ToEnum<CreateEmploymentRequest.PayFrequencyEnum>(),
                    director: director,
                    deptRef: deptRef,
                    deptName: deptName,
                    costCentreRef: costCentreRef,
                    costCentreName: costCentreName,
                    employmentStartDate: employmentStartDate,
                    employmentEndDate: employmentEndDate,
                    worksNumber: worksNumber,
                    dateOfBirth: dateOfBirth,
                    telephone: telephone,
                    country: country,
                    wvOptOut: wvOptOut,
                    postcode: postcode
                );

                // The sanitised company id goes in the route, while the sanitised employee id
                // travels inside the body.
                await apiInstance.CoreCompaniesCompanyIdEmploymentsPostAsyncWithHttpInfo(body, companyId.SanitiseId());
                
                result.Succeeded = true;
            }
            catch (ApiException e)
            {
                // A conflict means an employment with this id already exists, so the same values
                // are resent as an update.
                if (e.ErrorCode == 409) // user already exists
                {
                    // The raw companyId and employeeId are forwarded because PatchEmployee
                    // sanitises them itself. isEmailEnabled stays null, so the update does not
                    // send that flag.
                    var apiResult = await PatchEmployee(
                        accessToken: accessToken,
                        ct: ct,
                        companyId: companyId,
                        employeeId: employeeId,
                        firstname: firstname,
                        surname: surname,
                        rtiPayrollId: rtiPayrollId,
                        reference: reference,
                        niNumber: niNumber,
                        email: !string.IsNullOrWhiteSpace(email) ? email: null, // skip if empty string
                        isEmailEnabled: null, // skip
                        payFrequency: payFrequency,
                        director: director,
                        deptRef: deptRef,
                        deptName: deptName,
                        costCentreRef: costCentreRef,
                        costCentreName: costCentreName,
                        employmentStartDate: employmentStartDate,
                        employmentEndDate: employmentEndDate,
                        worksNumber: worksNumber,
                        dateOfBirth: dateOfBirth,
                        telephone: telephone,
                        country: country,
                        wvOptOut: wvOptOut,
                        postcode: postcode
                    );

                    if (apiResult.Succeeded)
                    {
                        result.Succeeded = true;
                    }
                    else
                    {
                        result.Succeeded = false;
                        // On a failed fallback the patch's messages replace nothing else; Data
                        // still holds the employee id set at the start.
                        result.Messages = apiResult.Messages;
                    }
                }
                else
                {
                    // A non-conflict API error is logged with its status and reported with the
                    // exception message.
                    _logger.LogWarning(e, "API call failed. Operation={Operation} StatusCode={StatusCode}", nameof(PostEmployee), e.ErrorCode);
                    result.Succeeded = false;
                    result.Messages = new List<string> { e.Message };
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Unexpected error. Operation={Operation}", nameof(PostEmployee));
                result.Succeeded = false;
                result.Messages = new List<string> { e.Message };
            }
            return result;
        }

        /// <summary>
        /// Updates an existing employment record by sanitised company and employee id. Unlike the
        /// post, no status code is special-cased: any exception yields a failed result, with Data
        /// still carrying the sanitised employee id.
        /// </summary>
        public async Task<IResult<string>> PatchEmployee(string accessToken, CancellationToken ct, string companyId = null, string employeeId = null, string firstname = null, string surname = null, string rtiPayrollId = null, string reference = null, string niNumber = null, string email = null, bool? isEmailEnabled = null, string payFrequency = null,
            bool? director = null, string deptRef = null, string deptName = null, string costCentreRef = null, string costCentreName = null,
            DateTime? employmentStartDate = null, DateTime? employmentEndDate = null, string worksNumber = null, DateTime? dateOfBirth = null, string telephone = null, string country = null, bool? wvOptOut = null, string postcode = null)
        {
            var result = new Result<string> { Data = employeeId.SanitiseId() };
            // SpecifyKind changes only the Kind flag, never the clock value. A Local 2023-01-31
            // 00:00 becomes 2023-01-31 00:00 UTC, so the calendar date and time sent are exactly
            // what the caller supplied.
            if (employmentStartDate != null)
                employmentStartDate = DateTime.SpecifyKind(employmentStartDate.Value, DateTimeKind.Utc);
            if (employmentEndDate != null)
                employmentEndDate = DateTime.SpecifyKind(employmentEndDate.Value, DateTimeKind.Utc);
            if (dateOfBirth != null)
                dateOfBirth = DateTime.SpecifyKind(dateOfBirth.Value, DateTimeKind.Utc);

            try
            {
                var apiInstance = CreateEmploymentApi(_baseApiPath, accessToken);

                // Empty or whitespace emails become null here as well, covering direct callers and
                // not only the PostEmployee fallback.
                var body = new UpdateEmploymentRequest(
                    firstName: firstname,
                    surname: surname,
                    rtiPayrollId: rtiPayrollId,
                    reference: reference,
                    niNumber: niNumber,
                    email: !string.IsNullOrWhiteSpace(email) ? email : null, // skip if empty string
                    isEmailEnabled: isEmailEnabled,
                    payFrequency: payFrequency.ToEnum<UpdateEmploymentRequest.PayFrequencyEnum>(),
                    director: director,
                    deptRef: deptRef,
                    deptName: deptName,
                    costCentreRef: costCentreRef,
                    costCentreName: costCentreName,
                    employmentStartDate: employmentStartDate,
                    employmentEndDate: employmentEndDate,
                    worksNumber: worksNumber,
                    dateOfBirth: dateOfBirth,
                    telephone: telephone,
                    country: country,
                    wvOptOut: wvOptOut,
                    postcode: postcode
                );

                // Both ids go in the route; the body holds only the fields to change.
                await apiInstance.CoreCompaniesCompanyIdEmploymentsEmploymentIdPatchAsyncWithHttpInfo(body, companyId.SanitiseId(), employeeId.SanitiseId());

                result.Succeeded = true;
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Unexpected error. Operation={Operation}", nameof(PatchEmployee));
                result.Succeeded = false;
                result.Messages = new List<string> { e.Message };
            }
            return result;
        }

        /// <summary>
        /// Enables one named service for a single employment. The service string is converted to
        /// the request enum, and a 409 is treated as success, so repeating the call is harmless.
        /// </summary>
        public async Task<IResult<string>> PostEmploymentService(string accessToken, CancellationToken ct, string companyId = null, string employeeId = null, string service = null)
        {
            var result = new Result<string> { Data = employeeId.SanitiseId() };
            try
            {
                var apiInstance = CreateEmploymentApi(_baseApiPath, accessToken);

                var body = new EmploymentServiceRequest(
                    service: service.ToEnum<EmploymentServiceRequest.ServiceEnum>()
                );

                // Company and employee ids are both sanitised for the route, matching the ids used
                // when the employment was created.
                await apiInstance.CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPostAsyncWithHttpInfo(body, companyId.SanitiseId(), employeeId.SanitiseId());
                result.Succeeded = true;
            }
            catch (ApiException e)
            {
                if (e.ErrorCode == 409)
                {
                    // The service is already enabled for the employee so we can assume success
                    result.Succeeded = true;
                }
                else
                {
                    _logger.LogWarning(e, "API call failed. Operation={Operation} StatusCode={StatusCode}", nameof(PostEmploymentService), e.ErrorCode);
                    result.Succeeded = false;
                    result.Messages = new List<string> { e.Message };
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Unexpected error. Operation={Operation}", nameof(PostEmploymentService));
                result.Succeeded = false;
                result.Messages = new List<string> { e.Message };
            }
            return result;
        }

        /// <summary>
        /// Posts one pay period's wage verification payload and returns a PeriodSummary built
        /// locally. periodStart and periodEnd must be non-null: their .Value reads sit before the
        /// try, so a null throws out of the method instead of producing a failed result. On a 409
        /// the same values go through PatchWageVerificationData, which derives the same id and so
        /// targets the colliding record.
        /// </summary>
        public async Task<IResult<IPeriodSummary>> PostWageVerificationData(string accessToken, CancellationToken ct, string companyId = null, string employeeId = null, string firstname = null, string surname = null, DateTime? employmentStartDate = null,
            string niNumber = null, string payFrequency = null, DateTime? payDate = null, DateTime? periodStart = null, DateTime? periodEnd = null, string currency = null, decimal? grossBasicAnnual = null,
            decimal? rollingGrossAnnual = null, decimal? rollingNetAnnual = null, decimal? grossEarnings = null, decimal? grossVariableEarnings = null,
            decimal? totalTaxableEarnings = null, decimal? taxDeduction = null, decimal? nationalInsuranceDeduction = null, decimal? studentLoanDeduction = null, decimal? pensionDeduction = null,
            decimal? reimbursementsAllowances = null, decimal? totalDeductions = null, decimal? netEarnings = null,
            List<PayloadPaymentDeduction> factoredPayments = null, List<PayloadPaymentDeduction> payments = null, List<PayloadPaymentDeduction> deductions = null,
            bool? isAdvanced = null, decimal? periodsAdvanced = null, decimal? totalSalarySacrificeAmount = null, decimal? totalBIK = null, decimal? postGraduateLoanDeduction = null,
            decimal? totalAEODeductions = null, decimal? loanRepayments = null, decimal? statutoryParentalPayments = null, decimal? statutorySickPay = null,
            decimal? ytdTaxableEarnings = null, decimal? ytdGrossIncome = null, decimal? ytdNetIncome = null, DateTime? updatedDate = null, bool? isDirector = null,
            string taxCode = null, string paymentMethod = null)
        {
            var result = new Result<PeriodSummary>();
            // The same employee and period always yield the same id, which is what lets a later
            // patch or delete find this payload without storing it.
            var id = GenerateWageVerificationPayloadId(employeeId.SanitiseId(), periodStart.Value, periodEnd.Value);

            // Only the company id and the derived payload id are logged, not names, NI numbers or
            // amounts.
            _logger.LogInformation("Posting WV payload. CompanyId={CompanyId} PayloadId={PayloadId}", companyId?.SanitiseId(), id);

            try
            {
                var apiInstance = CreateWageVerificationApi(_baseApiPath, accessToken);
                // On create the payload id travels inside the body, whereas the patch passes it in
                // the route.
                var body = new CreateWageVerificationPayrollRequest(
                    id: id,
                    firstName: firstname,
                    surname: surname,
                    employmentStartDate: employmentStartDate,
                    niNumber: niNumber,
                    payFrequency: payFrequency.ToEnum<CreateWageVerificationPayrollRequest.PayFrequencyEnum>(),
                    payDate: payDate,
                    periodStart: periodStart,
                    periodEnd: periodEnd,
                    currency: currency,
                    grossBasicAnnual: grossBasicAnnual,
                    rollingGrossAnnual: rollingGrossAnnual,
                    rollingNetAnnual: rollingNetAnnual,
                    grossEarnings: grossEarnings,
                    grossVariableEarnings: grossVariableEarnings,
                    totalTaxableEarnings: totalTaxableEarnings,
                    taxDeduction: taxDeduction,
                    nationalInsuranceDeduction: nationalInsuranceDeduction,
                    studentLoanDeduction: studentLoanDeduction,
                    pensionDeduction: pensionDeduction,
                    reimbursementsAllowances: reimbursementsAllowances,
                    totalDeductions: totalDeductions,
                    netEarnings: netEarnings,
                    factoredPayments: (factoredPayments ?? new List<PayloadPaymentDeduction>()).ConvertAll(PayElementConverter.CreateFactoredPayElementConverter()),
                    payments: (payments ?? new List<PayloadPaymentDeduction>()).ConvertAll(PayElementConverter.CreatePayElementConverter()),
                    deductions: (deductions ?? new List<PayloadPaymentDeduction>()).ConvertAll(PayElementConverter.CreatePayElementConverter()),
                    isAdvanced: isAdvanced,
                    periodsAdvanced: periodsAdvanced,
                    totalSalarySacrificeAmount: totalSalarySacrificeAmount,
                    totalBIK: totalBIK,
                    postGraduateLoanDeduction: postGraduateLoanDeduction,
                    totalAEODeductions: totalAEODeductions,
                    loanRepayments: loanRepayments,
                    statutoryParentalPayments: statutoryParentalPayments,
                    statutorySickPay: statutorySickPay,
                    ytdTaxableEarnings: ytdTaxableEarnings,
                    ytdGrossIncome: ytdGrossIncome,
                    ytdNetIncome: ytdNetIncome,
                    isDirector: isDirector,
                    taxCode: taxCode,
                    paymentMethod: paymentMethod
                );

                // The returned task is not awaited, so the post below does not wait for the
                // writer. An exception the writer throws synchronously would still reach the catch
                // blocks, but a fault in the returned task is not observed here.
                _payloadWriter.WritePayloadAsync(body); // fire and forget

                // The response body is not read; the summary is assembled in the finally block
                // instead.
                await apiInstance.WageVerificationCompaniesCompanyIdEmploymentsEmploymentIdPayrollsPostAsyncWithHttpInfo(body, companyId.SanitiseId(), employeeId.SanitiseId());
                result.Succeeded = true;
            }
            catch (ApiException e)
            {
                // A conflict here means a payload with this derived id already exists, because the
                // same employee and period were posted before, so the data is resent as an update.
                if (e.ErrorCode == 409) // user already exists
                {
                    // updatedDate is passed as null, so the update carries its default. The
                    // summary built below still uses this method's own updatedDate.
                    var apiResult = await PatchWageVerificationData(accessToken, ct, companyId, employeeId, firstname, surname, employmentStartDate,
                        niNumber: niNumber,
                        payFrequency: payFrequency,
                        payDate: payDate,
                        periodStart: periodStart,
                        periodEnd: periodEnd,
                        currency: currency,
                        grossBasicAnnual: grossBasicAnnual,
                        rollingGrossAnnual: rollingGrossAnnual,
                        rollingNetAnnual: rollingNetAnnual,
                        grossEarnings: grossEarnings,
                        grossVariableEarnings: grossVariableEarnings,
                        totalTaxableEarnings: totalTaxableEarnings,
                        taxDeduction: taxDeduction,
                        nationalInsuranceDeduction: nationalInsuranceDeduction,
                        studentLoanDeduction: studentLoanDeduction,
                        pensionDeduction: pensionDeduction,
                        reimbursementsAllowances: reimbursementsAllowances,
                        totalDeductions: totalDeductions,
                        netEarnings: netEarnings,
                        factoredPayments: factoredPayments, payments: payments, deductions: deductions,
                        isAdvanced: isAdvanced,
                        periodsAdvanced: periodsAdvanced,
                        salarySacAmount: totalSalarySacrificeAmount,
                        totalBiK: totalBIK,
                        postGraduateLoanDeduction: postGraduateLoanDeduction,
                        totalAEODeduction: totalAEODeductions,
                        loanRepayments: loanRepayments,
                        statutoryParentalPayments: statutoryParentalPayments,
                        statutorySickPay: statutorySickPay,
                        ytdTaxableEarnings: ytdTaxableEarnings,
                        ytdGrossIncome: ytdGrossIncome,
                        ytdNetIncome: ytdNetIncome,
                        updatedDate: null,
                        isDirector: isDirector,
                        taxCode: taxCode,
                        paymentMethod: paymentMethod
                    );

                    // The patch's own Data is discarded; only its success and messages are carried
                    // over, and the finally block builds the summary.
                    if (apiResult.Succeeded)
                    {
                        result.Succeeded = true;
                    }
                    else
                    {
                        result.Succeeded = false;
                        result.Messages = apiResult.Messages;
                    }
                }
                else
                {
                    // Non-conflict API failures are logged with their status and reported with the
                    // exception message.
                    _logger.LogWarning(e, "API call failed. Operation={Operation} StatusCode={StatusCode}", nameof(PostWageVerificationData), e.ErrorCode);
                    result.Succeeded = false;
                    result.Messages = new List<string> { e.Message };
                }
            }
            catch (Exception e)
            {
                // This also catches failures from client construction and from the pay element
                // converters, since those run inside the try.
                _logger.LogError(e, "Unexpected error. Operation={Operation}", nameof(PostWageVerificationData));
                result.Succeeded = false;
                result.Messages = new List<string> { e.Message };
            }
            finally
            {
                // API 200 response does nothing, so we must make up the data for the period summary.
                result.Data = new PeriodSummary
                {
                    Uuid = id,
                    EmployeeId = employeeId,
                    StartDate = periodStart,
                    EndDate = periodEnd,
                    UpdatedDate = updatedDate
                };
                // Because this runs in finally, Data is filled even when the call failed, carrying
                // the id the call would have used. The null-coalescing assignment keeps messages
                // set in a catch and otherwise leaves an empty list, so callers never see null
                // Messages.
                result.Messages ??= new List<string>();
            }
            return result;
        }

        /// <summary>
        /// Updates the payload at the derived id, with the id carried only in the route. Every
        /// exception counts as failure, with no status special-cased. The parameters
        /// salarySacAmount, totalBiK and totalAEODeduction are spelled differently from the post's
        /// but fill the same body fields.
        /// </summary>
        public async Task<IResult<IPeriodSummary>> PatchWageVerificationData(string accessToken, CancellationToken ct, string companyId = null, string employeeId = null, string firstname = null, string surname = null, DateTime? employmentStartDate = null,
            string niNumber = null, string payFrequency = null, DateTime? payDate = null, DateTime? periodStart = null, DateTime? periodEnd = null, string currency = null, decimal? grossBasicAnnual = null,
            decimal? rollingGrossAnnual = null, decimal? rollingNetAnnual = null, decimal? grossEarnings = null, decimal? grossVariableEarnings = null,
            decimal? totalTaxableEarnings = null, decimal? taxDeduction = null, decimal? nationalInsuranceDeduction = null, decimal? studentLoanDeduction = null, decimal? pensionDeduction = null,
            decimal? reimbursementsAllowances = null, decimal? totalDeductions = null, decimal? netEarnings = null,
            List<PayloadPaymentDeduction> factoredPayments = null, List<PayloadPaymentDeduction> payments = null, List<PayloadPaymentDeduction> deductions = null,
            bool? isAdvanced = null, decimal? periodsAdvanced = null, decimal? salarySacAmount = null, decimal? totalBiK = null, decimal? postGraduateLoanDeduction = null,
            decimal? totalAEODeduction = null, decimal? loanRepayments = null, decimal? statutoryParentalPayments = null, decimal? statutorySickPay = null,
            decimal? ytdTaxableEarnings = null, decimal? ytdGrossIncome = null, decimal? ytdNetIncome = null, DateTime? updatedDate = null, bool? isDirector = null,
            string taxCode = null, string paymentMethod = null)
        {
            var result = new Result<PeriodSummary>();
            // Uses the same derivation as the post, so for example one employee with 01/01/2023 to
            // 31/01/2023 produces one id on both paths. As with the post, null period dates throw
            // before the try.
            var id = GenerateWageVerificationPayloadId(employeeId.SanitiseId(), periodStart.Value, periodEnd.Value);

            _logger.LogInformation("Patching WV payload. CompanyId={CompanyId} PayloadId={PayloadId}", companyId?.SanitiseId(), id);

            try
            {
                var apiInstance = CreateWageVerificationApi(_baseApiPath, accessToken);
                // Null lists become empty lists and go through the same converters as the post, so
                // a post and its fallback patch send equivalent pay elements.
                var body = new UpdateWageVerificationPayrollRequest(
                    firstName: firstname,
                    surname: surname,
                    employmentStartDate: employmentStartDate,
                    niNumber: niNumber,
                    payFrequency: payFrequency.ToEnum<UpdateWageVerificationPayrollRequest.PayFrequencyEnum>(),
                    payDate: payDate,
                    periodStart: periodStart,
                    periodEnd: periodEnd,
                    currency: currency,
                    grossBasicAnnual: grossBasicAnnual,
                    rollingGrossAnnual: rollingGrossAnnual,
                    rollingNetAnnual: rollingNetAnnual,
                    grossEarnings: grossEarnings,
                    grossVariableEarnings: grossVariableEarnings,
                    totalTaxableEarnings: totalTaxableEarnings,
                    taxDeduction: taxDeduction,
                    nationalInsuranceDeduction: nationalInsuranceDeduction,
                    studentLoanDeduction: studentLoanDeduction,
                    pensionDeduction: pensionDeduction,
                    reimbursementsAllowances: reimbursementsAllowances,
                    totalDeductions: totalDeductions,
                    netEarnings: netEarnings,
                    factoredPayments: (factoredPayments ?? new List<PayloadPaymentDeduction>()).ConvertAll(PayElementConverter.CreateFactoredPayElementConverter()),
                    payments: (payments ?? new List<PayloadPaymentDeduction>()).ConvertAll(PayElementConverter.CreatePayElementConverter()),
                    deductions: (deductions ?? new List<PayloadPaymentDeduction>()).ConvertAll(PayElementConverter.CreatePayElementConverter()),
                    isAdvanced: isAdvanced,
                    periodsAdvanced: periodsAdvanced,
                    totalSalarySacrificeAmount: salarySacAmount,
                    totalBIK: totalBiK,
                    postGraduateLoanDeduction: postGraduateLoanDeduction,
                    totalAEODeductions: totalAEODeduction,
                    loanRepayments: loanRepayments,
                    statutoryParentalPayments: statutoryParentalPayments,
                    statutorySickPay: statutorySickPay,
                    ytdTaxableEarnings: ytdTaxableEarnings,
                    ytdGrossIncome: ytdGrossIncome,
                    ytdNetIncome: ytdNetIncome,
                    isDirector: isDirector,
                    taxCode: taxCode,
                    paymentMethod: paymentMethod
                );

                // The sanitised company and employee ids and the derived payload id together
                // locate the record in the route.
                await apiInstance.WageVerificationCompaniesCompanyIdEmploymentsEmploymentIdPayrollsWageVerificationPayrollIdPatchAsyncWithHttpInfo(body, companyId.SanitiseId(), employeeId.SanitiseId(), id);
                result.Succeeded = true;
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Unexpected error. Operation={Operation}", nameof(PatchWageVerificationData));
                result.Succeeded = false;
                result.Messages = new List<string> { e.Message };
            }
            finally
            {
                // API 200 response does nothing, so we must make up the data for the period summary.
                result.Data = new PeriodSummary
                {
                    Uuid = id,
                    EmployeeId = employeeId,
                    StartDate = periodStart,
                    EndDate = periodEnd,
                    UpdatedDate = updatedDate
                };
                // As in the post, Data and a non-null Messages list are filled whether the patch
                // succeeded or not; UpdatedDate is whatever this method received.
                result.Messages ??= new List<string>();
            }
            return result;

        }

        /// <summary>
        /// Deletes the payload for one employee and period by recomputing its id, so no stored id
        /// is needed. API errors of every status become a failed result, and Data carries the id in
        /// both outcomes.
        /// </summary>
        public async Task<IResult<string>> DeleteVerificationData(string accessToken, CancellationToken ct, string companyId = null, string employeeId = null, DateTime? periodStart = null, DateTime? periodEnd = null)
        {
            var result = new Result<string>();
            // Both period dates are dereferenced before the try, so a null throws out of the
            // method rather than becoming a failed result.
            var id = GenerateWageVerificationPayloadId(employeeId.SanitiseId(), periodStart.Value, periodEnd.Value);

            try
            {
                var apiInstance = CreateWageVerificationApi(_baseApiPath, accessToken);
                await apiInstance.WageVerificationCompaniesCompanyIdEmploymentsEmploymentIdPayrollsWageVerificationPayrollIdDeleteAsyncWithHttpInfo(companyId.SanitiseId(), employeeId.SanitiseId(), id);
                result.Succeeded = true;
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Unexpected error. Operation={Operation}", nameof(DeleteVerificationData));
                result.Succeeded = false;
                result.Messages = new List<string> { e.Message };
            }
            finally
            {
                // Set in finally, so the caller receives the id it tried to delete even when
                // deletion failed.
                result.Data = id;
            }
            return result;
        }

        /// <summary>
        /// Writes the company-level opt-out flag. With the default false, a call giving only a
        /// token and company id sends wvOptOut false, which GetCompanyOptInStatus then reports as
        /// opted in.
        /// </summary>
        public async Task<IResult> PatchWageVerificationStatus(string accessToken, string companyId = null, bool optOutStatus = false)
        {
            var result = new Result();
            try
            {
                var apiInstance = CreateWageVerificationApi(_baseApiPath, accessToken);
                // The body holds only the opt-out flag, so nothing else in the settings is sent.
                var body = new WageVerificationSettingRequest(wvOptOut: optOutStatus);

                // As in the other calls, companyId is passed through SanitiseId.
                await apiInstance.WageVerificationCompaniesCompanyIdSettingsPatchAsyncWithHttpInfo(body, companyId?.SanitiseId());
                result.Succeeded = true;
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Unexpected error. Operation={Operation}", nameof(PatchWageVerificationStatus));
                result.Succeeded = false;
                result.Messages = new List<string> { e.Message };
            }
            return result;
        }

        /// <summary>
        /// Maps an employment id and a period to a GUID-formatted string deterministically: equal
        /// inputs always give the same id. This is how the post, patch and delete methods agree on
        /// which payload they address.
        /// </summary>
        internal static string GenerateWageVerificationPayloadId(string employmentId, DateTime periodStart, DateTime periodEnd)
        {
            // The en-GB culture fixes the short date pattern as day/month/year, so the id does not
            // change with the server's culture.
            var localeGB = new CultureInfo("en-GB");

            // The "d" format keeps only the date, so times of day do not affect the id. For
            // example, employmentId "E7" with 5 April 2024 and 4 May 2024 gives the input
            // "E705/04/202404/05/2024", and two DateTimes on the same dates but different times
            // produce the same id.
            var input = employmentId + periodStart.ToString("d", localeGB) + periodEnd.ToString("d", localeGB); // e.g. '9803304001/01/202331/01/2023'
            // UTF-8 turns the concatenated string into the bytes that are hashed, so any change of
            // encoding would change every id.
            var inputBytes = Encoding.UTF8.GetBytes(input);
            // SHA-1 serves here as a fixed mapping from input to bytes; one character of
            // difference in the input gives an unrelated id.
            var hash = new SHA1CryptoServiceProvider().ComputeHash(inputBytes); // 20 bytes
            // Array.Resize keeps the first 16 of the 20 hash bytes and drops the last 4, because
            // the Guid constructor requires exactly 16 bytes and throws otherwise.
            Array.Resize(ref hash, 16); // truncate the output to 16 bytes
            // Guid(byte[]) reads the first three fields little-endian. The printed hex therefore
            // shows bytes 0 to 3 reversed, then 4 to 5 and 6 to 7 each reversed, then bytes 8 to
            // 15 in order. The "D" format gives 32 lowercase hex digits grouped 8-4-4-4-12.
            return new Guid(hash).ToString("D");
        }

        /// <summary>
        /// Builds a new client for each call. A null or empty base path uses the parameterless
        /// constructor and its built-in address, and the caller's token is assigned to the
        /// instance's Configuration before use.
        /// </summary>
        private static CoreApi CreateCoreApi(string baseApiPath, string accessToken)
        {
            var apiInstance = !string.IsNullOrEmpty(baseApiPath) ? new CoreApi(baseApiPath) : new CoreApi();
            apiInstance.Configuration.AccessToken = accessToken;
            return apiInstance;
        }

        /// <summary>
        /// Follows the same pattern as CreateCoreApi for the employment client; every employee call
        /// gets its own instance.
        /// </summary>
        private static EmploymentApi CreateEmploymentApi(string baseApiPath, string accessToken)
        {
            var apiInstance = !string.IsNullOrEmpty(baseApiPath) ? new EmploymentApi(baseApiPath) : new EmploymentApi();
            apiInstance.Configuration.AccessToken = accessToken;
            return apiInstance;
        }

        /// <summary>
        /// Follows the same pattern for the wage verification client, which the payload, opt-in
        /// list and settings calls use.
        /// </summary>
        private static WageVerificationApi CreateWageVerificationApi(string baseApiPath, string accessToken)
        {
            var apiInstance = !string.IsNullOrEmpty(baseApiPath) ? new WageVerificationApi(baseApiPath) : new WageVerificationApi();
            apiInstance.Configuration.AccessToken = accessToken;
            return apiInstance;
        }
    }
}
