/*
 * Runs one wage verification upload pass for a process date. It reads the consent stored on the
 * watermark company, and when consent is given or revoked it calls the company upload, then the
 * employee upload, then the employee period upload, each one gated on the step before. Every step
 * adds its messages to one shared list inside the returned result, and analytics events record the
 * attempt, phase failures, skips and completion. Skipped or suppressed runs report success, and
 * any exception is logged and returned as a failure instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.WageVerification.Domain;
using QuaviTia.Services.Analytics.Interfaces;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class UploadAllDataCommand : IBaseCommand
    {
        private readonly GetWatermarkCompanyQuery _getWatermarkCompanyQuery;
        private readonly UploadCompanyCommand _uploadCompanyCommand;
        private readonly UploadEmployeesCommand _uploadEmployeesCommand;
        private readonly UploadEmployeePeriodsCommand _uploadEmployeePeriodsCommand;
        private readonly GetAuthServiceTokenQuery _getAuthServiceTokenQuery;
        private readonly ICompanyRegistrationRepository _companyRegistrationRepository;
        private readonly IAnalyticsService _analyticsService;
        private readonly ILogger _logger;

        /// <summary>
        /// Without a logger, this constructor hands null to the full constructor, which swaps in
        /// NullLogger, so _logger is never null.
        /// </summary>
        public UploadAllDataCommand(GetWatermarkCompanyQuery getWatermarkCompanyQuery, 
                                     UploadCompanyCommand uploadCompanyCommand,
                                     UploadEmployeesCommand uploadEmployeesCommand,
                                     UploadEmployeePeriodsCommand uploadEmployeePeriodsCommand,
                                     GetAuthServiceTokenQuery getAuthServiceTokenQuery,
                                     ICompanyRegistrationRepository companyRegistrationRepository,
                                     IAnalyticsService analyticsService)
            : this(getWatermarkCompanyQuery, uploadCompanyCommand, uploadEmployeesCommand, uploadEmployeePeriodsCommand,
                   getAuthServiceTokenQuery, companyRegistrationRepository, analyticsService, null)
        {
        }

        public UploadAllDataCommand(GetWatermarkCompanyQuery getWatermarkCompanyQuery,
                                     UploadCompanyCommand uploadCompanyCommand,
                                     UploadEmployeesCommand uploadEmployeesCommand,
                                     UploadEmployeePeriodsCommand uploadEmployeePeriodsCommand,
                                     GetAuthServiceTokenQuery getAuthServiceTokenQuery,
                                     ICompanyRegistrationRepository companyRegistrationRepository,
                                     IAnalyticsService analyticsService,
                                     ILogger<UploadAllDataCommand> logger)
        {
            _getWatermarkCompanyQuery = getWatermarkCompanyQuery;
            _uploadCompanyCommand = uploadCompanyCommand;
            _uploadEmployeesCommand = uploadEmployeesCommand;
            _uploadEmployeePeriodsCommand = uploadEmployeePeriodsCommand;
            _getAuthServiceTokenQuery = getAuthServiceTokenQuery;
            _companyRegistrationRepository = companyRegistrationRepository;
            _analyticsService = analyticsService;
            // The cast gives both operands of ?? the type ILogger, and a null logger becomes
            // NullLogger.Instance so later log calls need no null checks.
            _logger = (ILogger)logger ?? NullLogger.Instance;
        }

        public virtual async Task<IResult> Execute(DateTime processDate)
        {
            // The result exposes this same list as Messages, so the AddRange calls below fill the
            // returned result directly.
            var messages = new List<string>();
            // Succeeded starts false, so any path that never sets it ends as a failure, such as a
            // failed employee phase or an exception.
            var result = new Common.Result
            {
                Succeeded = false,
                Messages = messages
            };

            // finalResult refers to the same object as result, so later changes to
            // result.Succeeded show up in what is returned.
            IResult finalResult = result;

            // Set only when an upload is attempted, and only then are the Complete event and the
            // completion log line emitted.
            var invoked = false;
            // A fresh id for each call that ties the start, error and completion log lines
            // together.
            var uploadId = Guid.NewGuid();

            try
            {
                var watermarkCompany = _getWatermarkCompanyQuery.Execute();
                // A missing watermark company gives null. Null matches neither branch below, so it
                // is counted as a skip.
                var consentStatus = watermarkCompany?.ConsentStatus == null
                    ? default(WageVerificationConsentType?)
                    : (WageVerificationConsentType)watermarkCompany.ConsentStatus;

                _logger.LogInformation(
                    "WV upload starting. UploadId={UploadId} ConsentStatus={ConsentStatus}",
                    uploadId,
                    consentStatus);

                if (consentStatus == WageVerificationConsentType.HasConsent ||
                    consentStatus == WageVerificationConsentType.Revoked)
                {
                    // Set before any repository or remote call, so an exception thrown later in
                    // the branch still produces a Complete/Failure event.
                    invoked = true;

                    var trackingMethod = consentStatus == WageVerificationConsentType.HasConsent
                        ? "ConsentGiven"
                        : "ConsentRevoked";
                    _analyticsService.TrackEvent(
                        "WV_Upload",
                        "Attempt",
                        trackingMethod);

                    // This is the first registration, or null if there is none, and it is passed
                    // on unchecked to each phase.
                    var companyDetails = _companyRegistrationRepository.GetAll().FirstOrDefault();
                    var bearerToken = _getAuthServiceTokenQuery.Execute();

                    // An empty token is only tracked here. The company upload still runs and
                    // returns a failed "No bearer token" result, so the run ends as a failure
                    // carrying that message.
                    if (string.IsNullOrEmpty(bearerToken))
                    {
                        _analyticsService.TrackEvent(
                            "WV_Upload",
                            "PhaseFailure",
                            "NoBearerToken");
                    }

                    var companyResult = await _uploadCompanyCommand.Execute(companyDetails, consentStatus, bearerToken);
                    messages.AddRange(companyResult.Messages);

                    // Employees are uploaded only when the company phase succeeded and returned
                    // proceed true, and periods only when employees succeeded. The period result
                    // decides overall success, and a failed employee phase leaves Succeeded false.
                    if (companyResult.Succeeded)
                    {
                        var proceed = companyResult.Data;
                        if (proceed)
                        {
                            var employeeResult = await _uploadEmployeesCommand.Execute(companyDetails, bearerToken, processDate);
                            messages.AddRange(employeeResult.Messages);

                            if (employeeResult.Succeeded)
                            {
                                var periodResult = await _uploadEmployeePeriodsCommand.Execute(companyDetails, bearerToken);
                                messages.AddRange(periodResult.Messages);
                                result.Succeeded = periodResult.Succeeded;
                            }
                        }
                        else
                        {
                            // Here the company phase succeeded but its opt-in value was null, so
                            // the data phases are skipped and the run still counts as a success.
                            _analyticsService.TrackEvent(
                                "WV_Upload",
                                "PhaseSuppressed",
                                "ProceedFalse");
                            result.Succeeded = true;
                        }
                    }
                    else if (!string.IsNullOrEmpty(bearerToken))
                    {
                        // The token check stops a missing token from being tracked twice, since
                        // that case was already recorded as NoBearerToken. This event therefore
                        // marks only a failed service status lookup.
                        _analyticsService.TrackEvent(
                            "WV_Upload",
                            "PhaseFailure",
                            "CompanyStatusUnavailable");
                    }
                }
                else
                {
                    // Consent here is neither HasConsent nor Revoked. A missing watermark company
                    // is tracked as an aborted read, ConsentNotGiven keeps its own label, and any
                    // other value, NotSet or a null ConsentStatus included, is reported as
                    // ConsentNotSet.
                    if (watermarkCompany == null)
                    {
                        _analyticsService.TrackEvent(
                            "WV_Upload",
                            "Aborted",
                            "WatermarkReadFailed");
                    }
                    else
                    {
                        var trackingMethod = consentStatus == WageVerificationConsentType.ConsentNotGiven
                            ? "ConsentNotGiven"
                            : "ConsentNotSet";
                        _analyticsService.TrackEvent(
                            "WV_Upload",
                            "Skipped",
                            trackingMethod);
                    }
                    // Skipping or aborting for lack of consent is not treated as an error.
                    result.Succeeded = true;
                }
            }
            catch (Exception ex)
            {
                // Each assignment of Succeeded = true is the last statement on its path, so an
                // exception that reaches here always leaves the result failed. The exception's
                // message is added to the returned messages.
                _logger.LogError(ex, "WV upload failed unexpectedly. UploadId={UploadId}", uploadId);
                messages.Add(ex.Message);
            }

            if (invoked)
            {
                // Example: consent HasConsent, company succeeds with proceed true, employees
                // succeed, periods fail, so Succeeded is false and the event is Complete/Failure.
                _analyticsService.TrackEvent(
                    "WV_Upload",
                    "Complete",
                    result.Succeeded
                        ? "Success"
                        : "Failure");
                _logger.LogInformation(
                    "WV upload completed. UploadId={UploadId} Succeeded={Succeeded}",
                    uploadId,
                    result.Succeeded);
            }

            // Returned even after an exception, so callers always get a result instead of a thrown
            // error.
            return finalResult;
        }
    }
}
