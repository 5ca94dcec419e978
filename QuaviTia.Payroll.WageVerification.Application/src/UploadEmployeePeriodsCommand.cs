/*
 * Sends employee pay-period data to a wage verification service and records which periods were
 * accepted. Execute checks for a bearer token, fixes the working date for the run, gets period
 * ranges and then payloads grouped by HTTP method, and sends the POST, PATCH and DELETE batches in
 * that order. Each batch runs with bounded concurrency through the common service. Failed results
 * go to analytics, successful ones to the watermark commands, and old watermarks are purged last.
 * Any exception stops the remaining steps and is returned as an unsuccessful result carrying the
 * exception message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model.Enums;
using QuaviTia.Payroll.WageVerification.Domain;
using QuaviTia.Services.Analytics.Interfaces;
using QuaviTia.Services.Common.Interfaces;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class UploadEmployeePeriodsCommand : IBaseCommand
    {
        private readonly EmployeePeriodRangesQuery _employeePeriodRangesQuery;
        private readonly EmployeePeriodUploadQuery _employeePeriodUploadQuery;
        private readonly PostEmployeePeriodUploadCommand _postEmployeePeriodUploadCommand;
        private readonly PostEmployeePeriodDeleteCommand _postEmployeePeriodDeleteCommand;
        private readonly DeleteOldPeriodWatermarksCommand _deleteOldPeriodWatermarksCommand;
        private readonly IWageVerificationService _service;
        private readonly ICommonService _commonService;
        private readonly IAnalyticsService _analyticsService;
        private readonly ILogger _logger;

        public UploadEmployeePeriodsCommand(EmployeePeriodRangesQuery employeePeriodRangesQuery,
            EmployeePeriodUploadQuery employeePeriodUploadQuery,
            PostEmployeePeriodUploadCommand postEmployeePeriodUploadCommand,
            PostEmployeePeriodDeleteCommand postEmployeePeriodDeleteCommand,
            DeleteOldPeriodWatermarksCommand deleteOldPeriodWatermarksCommand,
            IWageVerificationService service,
            ICommonService commonService,
            IAnalyticsService analyticsService,
            ILogger logger = null)
        {
            _employeePeriodRangesQuery = employeePeriodRangesQuery;
            _employeePeriodUploadQuery = employeePeriodUploadQuery;
            _postEmployeePeriodUploadCommand = postEmployeePeriodUploadCommand;
            _postEmployeePeriodDeleteCommand = postEmployeePeriodDeleteCommand;
            _deleteOldPeriodWatermarksCommand = deleteOldPeriodWatermarksCommand;
            _service = service;
            _commonService = commonService;
            _analyticsService = analyticsService;
            // Falling back to NullLogger lets every logging call below run without null checks
            // when no logger is injected.
            _logger = logger ?? NullLogger.Instance;
        }

        public virtual async Task<IResult> Execute(CompanyRegistration companyDetails, string bearer)
        {
            _logger.LogInformation("UploadEmployeePeriodsCommand - start");

            // Returns before any settings, queries or service calls, so a missing token leaves all
            // data and watermarks untouched.
            if (string.IsNullOrEmpty(bearer))
                return NoBearerTokenResult();

            var errors = new List<string>();

            // The result holds the same errors list that the catch block fills, so an exception
            // message added later still appears in the returned result.
            var result = new Result { Succeeded = false, Messages = errors };
            try
            {
                var wvSettings = PayrollSettings.FromFile().WageVerification;

                // A configured DateOverride wins; with no settings or no override the date falls
                // back to DateTimeProvider.Today.
                var requestDate = wvSettings?.DateOverride ?? DateTimeProvider.Today;

                if (wvSettings?.DateOverride != null)
                {
                    _logger.LogInformation("Using WageVerification DateOverride: {OverrideDate}", requestDate);
                }

                // The using declaration disposes the context when the try block exits, normally or
                // by exception, so it spans every query and command that follows.
                using var dateTimeContext = new DateTimeProviderContext(requestDate);

                var employeePeriodRanges = _employeePeriodRangesQuery.Execute();

                var queryData = _employeePeriodUploadQuery.Execute(employeePeriodRanges);

                // Only records a skip event and does not return, so the DELETE batch and the
                // watermark purge still run when there is nothing to POST or PATCH.
                if (queryData[HttpMethod.POST].Count == 0 && queryData[HttpMethod.PATCH].Count == 0)
                {
                    _analyticsService.TrackEvent("WV_Upload", "Skipped", "NoPeriodData");
                }

                string companyId = companyDetails.Id.ToString("D");
                // Without a configured Concurrency the value is 1, so requests are passed to
                // RunTasks one at a time.
                int concurrency = wvSettings?.Concurrency ?? 1;

                _logger.LogInformation("POST periods. Count={Count}", queryData[HttpMethod.POST].Count);
                // Each batch is awaited before the next starts, so POST, PATCH and DELETE never
                // overlap, and an exception in one skips the later batches and the purge.
                await UploadEmployeePeriods(companyId, queryData[HttpMethod.POST], bearer, concurrency, PostEmployeePeriod);

                _logger.LogInformation("PATCH periods. Count={Count}", queryData[HttpMethod.PATCH].Count);
                await UploadEmployeePeriods(companyId, queryData[HttpMethod.PATCH], bearer, concurrency, PatchEmployeePeriod);

                _logger.LogInformation("DELETE periods. Count={Count}", queryData[HttpMethod.DELETE].Count);
                await DeleteEmployeePeriods(companyId, queryData[HttpMethod.DELETE], bearer, concurrency);

                // Reached only after all three batches finish without throwing; its return value
                // is logged as the count of deleted periods.
                var deleted = _deleteOldPeriodWatermarksCommand.Execute();
                _logger.LogInformation("Old periods deleted. Count={Count}", deleted);
                result.Succeeded = true;
            }
            catch (Exception ex)
            {
                // Only the message is kept in the result, and Succeeded stays false; the full
                // exception goes to the log.
                errors.Add(ex.Message);
                _logger.LogError(ex, ex.Message);
            }

            _logger.LogInformation("UploadEmployeePeriodsCommand - end");

            return result;
        }

        /// <summary>
        /// An empty list does nothing, not even calling the post-delete command.
        /// </summary>
        private async Task DeleteEmployeePeriods(string companyId, IList<EmployeePayload> employeePeriods, string bearer, int concurrency)
        {
            if (employeePeriods.Any())
            {
                // A default CancellationToken is the same as CancellationToken.None and can never
                // be cancelled, so no request in the batch is stopped early.
                var cancellationToken = new CancellationToken();
                // Select is deferred, so no delete request starts here; each call is made only
                // when RunTasks enumerates the sequence.
                var tasks = employeePeriods.Select(period => _service.DeleteVerificationData(bearer, cancellationToken, companyId, period.Id, period.PeriodStart, period.PeriodEnd));
                var results = await _commonService.RunTasks(tasks, concurrency, cancellationToken);

                foreach (var error in results.Where(e => !e.Succeeded))
                {
                    // Each failure is reported with its own messages joined by commas and its Data
                    // value.
                    _analyticsService.TrackPayloadWageVerificationErrors("DeleteVerificationData", string.Join(",", error.Messages), error.Data);
                }

                var success = results.Where(e => e.Succeeded);
                // Only the Data of successful deletes reaches the post-delete command, so failed
                // periods are left for it to ignore.
                _postEmployeePeriodDeleteCommand.Execute(success.Select(p => p.Data).ToList());
            }
        }

        /// <summary>
        /// Shared by the POST and PATCH batches; uploadFunc picks which service call each period
        /// uses.
        /// </summary>
        private async Task UploadEmployeePeriods(string companyId,
            IList<EmployeePayload> employeePeriods,
            string bearer,
            int concurrency,
            Func<string, EmployeePayload, string, CancellationToken, Task<IResult<IPeriodSummary>>> uploadFunc)
        {
            if (employeePeriods.Any())
            {
                var cancellationToken = new CancellationToken();
                var tasks = employeePeriods.Select(period => uploadFunc?.Invoke(companyId, period, bearer, cancellationToken));
                var results = await _commonService.RunTasks(tasks, concurrency, cancellationToken);

                foreach (var error in results.Where(e => !e.Succeeded))
                {
                    // Method.Name is the name of the method the delegate points to, for example
                    // "PostEmployeePeriod" or "PatchEmployeePeriod", which tells the two batches
                    // apart in analytics.
                    _analyticsService.TrackPayloadWageVerificationErrors(uploadFunc.Method.Name, string.Join(",", error.Messages), error.Data.Uuid);
                }

                var success = results.Where(e => e.Succeeded);
                // Each successful summary becomes one watermark: EmployeeId maps to EmployeeUuid,
                // StartDate and EndDate to the period bounds, and UpdatedDate to
                // PayrollUpdatedDate.
                _postEmployeePeriodUploadCommand.Execute(success.Select(s => new WatermarkEmployeePeriod
                {
                    Uuid = s.Data.Uuid,
                    EmployeeUuid = s.Data.EmployeeId,
                    PeriodStart = s.Data.StartDate,
                    PeriodEnd = s.Data.EndDate,
                    PayrollUpdatedDate = s.Data.UpdatedDate
                }).ToList());
            }
        }

        /// <summary>
        /// Post and Patch pass the same arguments in the same order and differ only in the service
        /// method, so a field added to one call must be added to the other.
        /// </summary>
        private Task<IResult<IPeriodSummary>> PostEmployeePeriod(string companyId, EmployeePayload period, string bearer, CancellationToken cancellationToken)
        {
            // The conditional turns PeriodsAdvanced into a nullable decimal and keeps a null as
            // null instead of converting it.
            return _service.PostWageVerificationData(bearer, cancellationToken, companyId, period.Id, period.Forename, period.Surname, period.EmploymentStartDate, period.NiNumber, period.PayFrequency, period.PayDate, period.PeriodStart, period.PeriodEnd, period.Currency, period.GrossBasicAnnual, period.RollingGrossAnnual, period.RollingNetAnnual, period.GrossEarnings, period.GrossVariableEarnings, period.TotalTaxEarnings, period.TaxDeductions, period.NationalInsuranceDeduction, period.StudentLoanDeduction, period.PensionDeduction, period.ReimbursementsAllowances, period.TotalDeductions, period.NetEarnings, period.FactoredPayments, period.Payments, period.Deductions, period.IsAdvanced, period.PeriodsAdvanced == null ? null : (decimal?)period.PeriodsAdvanced, period.TotalSalarySacrificeAmount, period.TotalBIK, period.PostGraduateLoanDeduction, period.TotalAEODeductions, period.LoanRepayments, period.StatutoryParentalPayments, period.StatutorySickPay, period.YtdTaxableEarnings, period.YtdGrossIncome, period.YtdNetIncome, period.SystemDate, period.IsDirector, period.TaxCode, period.PaymentMethod);
        }

        private Task<IResult<IPeriodSummary>> PatchEmployeePeriod(string companyId, EmployeePayload period, string bearer, CancellationToken cancellationToken)
        {
            return _service.PatchWageVerificationData(bearer, cancellationToken, companyId, period.Id, period.Forename, period.Surname, period.EmploymentStartDate, period.NiNumber, period.PayFrequency, period.PayDate, period.PeriodStart, period.PeriodEnd, period.Currency, period.GrossBasicAnnual, period.RollingGrossAnnual, period.RollingNetAnnual, period.GrossEarnings, period.GrossVariableEarnings, period.TotalTaxEarnings, period.TaxDeductions, period.NationalInsuranceDeduction, period.StudentLoanDeduction, period.PensionDeduction, period.ReimbursementsAllowances, period.TotalDeductions, period.NetEarnings, period.FactoredPayments, period.Payments, period.Deductions, period.IsAdvanced, period.PeriodsAdvanced == null ? null : (decimal?)period.PeriodsAdvanced, period.TotalSalarySacrificeAmount, period.TotalBIK, period.PostGraduateLoanDeduction, period.TotalAEODeductions, period.LoanRepayments, period.StatutoryParentalPayments, period.StatutorySickPay, period.YtdTaxableEarnings, period.YtdGrossIncome, period.YtdNetIncome, period.SystemDate, period.IsDirector, period.TaxCode, period.PaymentMethod);
        }

        /// <summary>
        /// Builds the failure returned when no bearer token is given, with one message and no
        /// exception involved.
        /// </summary>
        private static IResult NoBearerTokenResult()
        {
            return new Result { Succeeded = false, Messages = new List<string>() { "No bearer token" } };
        }
    }
}
