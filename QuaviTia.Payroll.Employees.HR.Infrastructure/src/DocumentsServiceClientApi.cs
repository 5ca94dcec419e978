using AutoMapper;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Employees.HR.Application;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure
{
    /// <summary>
    /// Client API for interacting with the Documents Service.
    /// </summary>
    public class DocumentsServiceClientApi : BaseClient, IDocumentsServiceClientApi, IPayrollDomainServicesEmployeeUpdateClient
    {
        /// <summary>
        /// Number of records requested per page in every paged list call.
        /// </summary>
        private const int PageSize = 100;
        /// <summary>
        /// Literal used in the absence status filter when a domain status has no service mapping.
        /// </summary>
        private const string DefaultAbsenceStatus = "Submitted";

        private readonly IMapper _mapper;
        private readonly IDocumentsServiceClient _pdsClient;
        private readonly ISessionSettings _sessionSettings;
        private readonly IServiceIdsRepository _serviceIdsRepository;

        /// <summary>
        /// Initialises a new instance of <see cref="DocumentsServiceClientApi"/>.
        /// </summary>
        public DocumentsServiceClientApi(
            IMapper mapper,
            IDocumentsServiceClient pdsClient,
            ISessionSettings sessionSettings,
            IServiceIdsRepository serviceIdsRepository,
            IOptions<IEmployeesHrOptions> options)
        {
            _mapper = mapper;
            _pdsClient = pdsClient;
            _sessionSettings = sessionSettings;
            _serviceIdsRepository = serviceIdsRepository;
            // A missing options object or options value fails construction instead of the first
            // call.
            _maxRetries = options?.Value?.MaxRetries ?? throw new ArgumentNullException(nameof(options.Value));
        }

        // =====================================================================
        // Helpers
        // =====================================================================

        /// <summary>
        /// Normalises an optional <see cref="DateTime"/> to a UTC
        /// <see cref="DateTimeOffset"/>, or <see langword="null"/> if the input
        /// is null.
        /// </summary>
        /// <param name="dt">The date to normalise.</param>
        /// <returns>
        /// A UTC-normalised <see cref="DateTimeOffset"/>,
        /// or <see langword="null"/> when <paramref name="dt"/> is null.
        /// </returns>
        private static DateTimeOffset? NormalizeUtc(DateTime? dt)
        {
            // A null input passes through, so the callers' null checks and "no bound" semantics
            // keep working.
            if (!dt.HasValue)
                return null;

            var d = dt.Value;
            if (d.Kind == DateTimeKind.Utc)
                return new DateTimeOffset(d);

            // An unspecified kind is read as local time, matching how ToUniversalTime treats it.
            // For example, 10:00 unspecified on a UTC+1 machine becomes 09:00 UTC.
            if (d.Kind == DateTimeKind.Unspecified)
                d = DateTime.SpecifyKind(d, DateTimeKind.Local);

            return new DateTimeOffset(d.ToUniversalTime());
        }

        /// <summary>
        /// Returns <see langword="true"/> when <paramref name="token"/> is null,
        /// empty, or consists only of white-space characters.
        /// </summary>
        /// <param name="token">The bearer token to validate.</param>
        /// <returns>
        /// <see langword="true"/> if the token is invalid; otherwise
        /// <see langword="false"/>.
        /// </returns>
        private static bool TokenInvalid(string token) =>
            string.IsNullOrWhiteSpace(token);

        // =====================================================================
        // Employee Starters
        // =====================================================================

        /// <summary>
        /// Retrieves starter persons, optionally filtered to those created at or
        /// after <paramref name="since"/>.
        /// </summary>
        /// <param name="since">
        /// Optional lower-bound creation date (UTC).
        /// Pass <see langword="null"/> to retrieve all records.
        /// </param>
        /// <param name="token">The bearer token for the request.</param>
        /// <returns>
        /// A result containing the list of <see cref="Person"/> objects on success,
        /// or a failure result with an error message.
        /// </returns>
        public async Task<IResult<IList<Person>>> GetStartersAsync(
            DateTime? since,
            string token)
        {
            if (TokenInvalid(token))
                return Result.Fail<IList<Person>>(
                    "AuthenticationToken must not be null or empty.", null);

            _pdsClient.SetToken(token);
            var tenantId = _serviceIdsRepository.GetTenantId();

            try
            {
                // Build OData filter using the sortable date/time format of the
                // UTC value, followed by a Z suffix.
                var filter = since.HasValue
                    ? $"CreatedAt ge {since.Value.ToUniversalTime():s}Z"
                    : null;

                var starters = await PagingUtils.GetPaginatedAsync(
                    page => _pdsClient.V1_GB_Starters_GetListStartersAsync(
                        filter,
                        null,
                        page,
                        PageSize,
                        tenantId));

                // Belt-and-braces client-side date filter using NormalizeUtc.
                var sinceOffsetUtc = NormalizeUtc(since);

                // This repeats the server-side bound on the client with the same UTC reading of
                // since, so records outside it are dropped even if the service ignores or widens
                // the filter.
                var persons = starters
                    .Where(s => !sinceOffsetUtc.HasValue ||
                                s.CreatedAt >= sinceOffsetUtc.Value)
                    .Select(s => _mapper.Map<Person>(s))
                    .ToList();

                return Result.Success(persons);
            }
            catch (Exception ex)
            {
                // Any failure, including paging and mapping, comes back as a failed result with
                // null data rather than an exception.
                return Result.Fail<IList<Person>>(ex, null);
            }
        }

        // =====================================================================
        // Employee Absences
        // =====================================================================

        /// <summary>
        /// Retrieves absences created at or after <paramref name="createdFrom"/>
        /// with no upper-bound restriction.
        /// </summary>
        /// <param name="createdFrom">
        /// Optional lower-bound creation date (UTC).
        /// </param>
        /// <param name="token">The bearer token for the request.</param>
        /// <returns>
        /// A result containing the matching absences on success,
        /// or a failure result with an error message.
        /// </returns>
        public async Task<IResult<CacheEmployeeAbsence[]>> GetEmployeeAbsencesAsync(
            DateTime? createdFrom,
            string token)
        {
            if (TokenInvalid(token))
                return Result.Fail<CacheEmployeeAbsence[]>(
                    "AuthenticationToken must not be null or empty.",
                    Array.Empty<CacheEmployeeAbsence>());

            _pdsClient.SetToken(token);

            try
            {
                // A null status list falls back to Submitted, so this overload returns only
                // submitted absences.
                var absences = await GetPagedEmployeeAbsencesAsync(
                    createdFrom: createdFrom,
                    createdTo: null,
                    statuses: null);

                return Result.Success(absences.ToArray());
            }
            catch (Exception ex)
            {
                return Result.Fail<CacheEmployeeAbsence[]>(
                    ex, Array.Empty<CacheEmployeeAbsence>());
            }
        }

        /// <summary>
        /// Retrieves absences within the specified creation date window,
        /// optionally filtered by one or more statuses.
        /// When no statuses are supplied, defaults to
        /// <see cref="EmployeeAbsenceStatus.Submitted"/>.
        /// </summary>
        /// <param name="createdFrom">
        /// Optional lower-bound creation date (UTC), inclusive.
        /// </param>
        /// <param name="createdTo">
        /// Optional upper-bound creation date (UTC), inclusive.
        /// </param>
        /// <param name="statuses">
        /// Statuses by which to filter the results.
        /// Defaults to <c>[Submitted]</c> when null or empty.
        /// </param>
        /// <param name="token">The bearer token for the request.</param>
        /// <returns>
        /// A result containing the matching absences on success,
        /// or a failure result with an error message.
        /// </returns>
        public async Task<IResult<CacheEmployeeAbsence[]>> GetEmployeeAbsencesAsync(
            DateTime? createdFrom,
            DateTime? createdTo,
            IEnumerable<EmployeeAbsenceStatus> statuses,
            string token)
        {
            if (TokenInvalid(token))
                return Result.Fail<CacheEmployeeAbsence[]>(
                    "AuthenticationToken must not be null or empty.",
                    Array.Empty<CacheEmployeeAbsence>());

            _pdsClient.SetToken(token);

            try
            {
                var absences = await GetPagedEmployeeAbsencesAsync(
                    createdFrom, createdTo, statuses);

                return Result.Success(absences.ToArray());
            }
            catch (Exception ex)
            {
                return Result.Fail<CacheEmployeeAbsence[]>(
                    ex, Array.Empty<CacheEmployeeAbsence>());
            }
        }

        /// <summary>
        /// Fans out one service request per distinct status and merges the
        /// results.
        /// </summary>
        private async Task<IEnumerable<CacheEmployeeAbsence>> GetPagedEmployeeAbsencesAsync(
            DateTime? createdFrom,
            DateTime? createdTo,
            IEnumerable<EmployeeAbsenceStatus> statuses)
        {
            // Distinct stops duplicate statuses from sending repeat requests and returning the
            // same records twice. A null or empty list is treated as empty.
            var statusList = statuses?.Distinct().ToList() ?? new List<EmployeeAbsenceStatus>();

            // With no status given, only Submitted absences are fetched.
            if (statusList.Count == 0)
                statusList.Add(EmployeeAbsenceStatus.Submitted);

            var tasks = statusList.Select(st =>
                FetchAbsencesForSingleStatusAsync(createdFrom, createdTo, st));

            // One paged request per status runs concurrently. Results are concatenated in status
            // order, not sorted by date.
            var results = await Task.WhenAll(tasks);

            return results.SelectMany(a => a);
        }

        /// <summary>
        /// Fetches a paginated list of absences filtered by an exact status.
        /// </summary>
        private async Task<IEnumerable<CacheEmployeeAbsence>> FetchAbsencesForSingleStatusAsync(
            DateTime? createdFrom,
            DateTime? createdTo,
            EmployeeAbsenceStatus status)
        {
            var filter = BuildAbsenceFilter(createdFrom, createdTo, status);
            var tenantId = _serviceIdsRepository.GetTenantId();

            var raw = await PagingUtils.GetPaginatedAsync(
                async page => await _pdsClient.V1_GB_EmployeeAbsences_GetListEmployeeAbsencesAsync(
                    filter,
                    null,
                    page,
                    PageSize,
                    tenantId));

            // Guid.Parse throws FormatException when CompanyId is not a GUID. The public callers'
            // catch turns that into a failed result.
            var companyId = Guid.Parse(_sessionSettings.CompanyId);

            var fromUtc = NormalizeUtc(createdFrom);
            var toUtc = NormalizeUtc(createdTo);

            // This query is lazy. The filter and the mapping run when the caller calls ToArray,
            // which is still inside the caller's try block.
            return raw
                .Where(a =>
                    (!fromUtc.HasValue || a.CreatedAt >= fromUtc.Value) &&
                    (!toUtc.HasValue || a.CreatedAt <= toUtc.Value))
                .Select(a => _mapper.Map<CacheEmployeeAbsence>(
                    a, opt => opt.Items["CompanyId"] = companyId));
        }

        /// <summary>
        /// Builds an OData filter string from the supplied parameters.
        /// Date literals use the UTC form <c>yyyy-MM-ddTHH:mm:ssZ</c>.
        /// </summary>
        private static string BuildAbsenceFilter(
            DateTime? createdFrom,
            DateTime? createdTo,
            EmployeeAbsenceStatus status)
        {
            // The Z is a literal suffix. It is correct only because the value is converted to UTC
            // first. For example, 09:30:00 UTC is written as "...T09:30:00Z".
            const string dateFormat = "yyyy-MM-ddTHH:mm:ssZ";
            var clauses = new List<string>();

            var fromUtc = NormalizeUtc(createdFrom)
                               ?.UtcDateTime
                               .ToString(dateFormat);
            if (fromUtc is not null)
                clauses.Add($"CreatedAt ge {fromUtc}");

            var toUtc = NormalizeUtc(createdTo)
                               ?.UtcDateTime
                               .ToString(dateFormat);
            if (toUtc is not null)
                clauses.Add($"CreatedAt le {toUtc}");

            // An unmapped status is filtered as Submitted, so asking for it returns submitted
            // absences.
            if (TryMapStatus(status, out var serviceStatus))
                clauses.Add($"Status eq '{serviceStatus}'"); 
            else
                clauses.Add($"Status eq '{DefaultAbsenceStatus}'");

            // A status clause is always added, so the list is never empty and this never returns
            // null.
            return clauses.Count > 0
                ? string.Join(" and ", clauses)
                : null;
        }

        /// <summary>
        /// Updates the status of an employee absence record.
        /// </summary>
        /// <param name="absences">
        /// The absence records to update.
        /// Each absence's <see cref="CacheEmployeeAbsence.Status"/> is used to
        /// determine the new status.
        /// </param>
        /// <param name="token">The OAuth 2.0 bearer token for the request.</param>
        /// <returns>
        /// A result containing the list of absences that were successfully updated,
        /// or a failure result with an error message if the operation fails.
        /// </returns>
        public async Task<IResult<IList<CacheEmployeeAbsence>>> UpdateEmployeeAbsencesStatusAsync(
            IEnumerable<CacheEmployeeAbsence> absences,
            string token)
        {
            if (string.IsNullOrWhiteSpace(token))
                return Result.Fail<IList<CacheEmployeeAbsence>>(
                    "AuthenticationToken must not be null or empty.", null);

            if (absences == null)
                return Result.Fail<IList<CacheEmployeeAbsence>>(
                    "No absences supplied.", null);

            var result = new Result<IList<CacheEmployeeAbsence>>
            {
                Succeeded = false,
                Data = null
            };

            _pdsClient.SetToken(token);
            var tenantId = _serviceIdsRepository.GetTenantId();

            // Null entries are dropped silently and are not reported as failures.
            var absenceList = absences.Where(a => a is not null).ToList();
            // An input with only nulls, or no items, counts as success with an empty list.
            if (absenceList.Count == 0)
                return Result.Success(
                    (IList<CacheEmployeeAbsence>)new List<CacheEmployeeAbsence>());

            var successList = new List<CacheEmployeeAbsence>();
            var failureMessages = new List<string>();

            // Updates run concurrently. Both shared lists are locked on every write.
            await Task.WhenAll(absenceList.Select(async absence =>
            {
                // This entry is recorded as a failure and skipped without calling the service.
                if (absence.Id == Guid.Empty)
                {
                    lock (failureMessages) failureMessages.Add("Absence Id is empty.");
                    return;
                }

                if (!absence.Status.HasValue)
                {
                    lock (failureMessages) failureMessages.Add(
                        $"Absence {absence.Id} has a null status.");
                    return;
                }

                var updateResult = await UpdateEmployeeAbsenceStatusInternalAsync(
                    absence.Id, absence.Status.Value, tenantId);

                if (updateResult.Succeeded)
                    lock (successList) successList.Add(absence);
                else
                    lock (failureMessages) failureMessages.AddRange(updateResult.Messages);
            }));

            // Partial success: Succeeded is false, and Data still holds the absences that were
            // updated.
            if (failureMessages.Count > 0)
            {
                result.Succeeded = false;
                result.Data = successList;
                result.Messages = failureMessages;
                return result;
            }

            return Result.Success((IList<CacheEmployeeAbsence>)successList);
        }

        /// <summary>
        /// Invokes the service endpoint to update the status of a single employee
        /// absence record.
        /// </summary>
        /// <param name="absenceId">The unique identifier of the absence to update.</param>
        /// <param name="newStatus">The new status to apply.</param>
        /// <param name="tenantId">The tenant identifier for the request.</param>
        /// <returns>
        /// A result indicating whether the update succeeded, along with any error
        /// messages if it did not.
        /// </returns>
        private async Task<IResult> UpdateEmployeeAbsenceStatusInternalAsync(
            Guid absenceId,
            EmployeeAbsenceStatus newStatus,
            Guid tenantId)
        {
            if (absenceId == Guid.Empty)
                return Result.Fail("absenceId is empty.");

            // Unmapped statuses are rejected here, unlike the list filter, which falls back to
            // Submitted.
            if (!TryMapStatus(newStatus, out var serviceStatus))
                return Result.Fail(
                    $"Unsupported status value '{newStatus}'.");

            var body = new V1UpdateEmployeeAbsenceRequestModel
            {
                Status = serviceStatus
            };

            // The key is created outside the retry delegate, so every retry of this update sends
            // the same idempotency key.
            var idempotencyKey = Guid.NewGuid().ToString();

            try
            {
                var response = await ExecuteWithRetryAsync(() =>
                    _pdsClient.V1_GB_EmployeeAbsences_UpdateEmployeeAbsenceAsync(
                        idempotencyKey, body, tenantId, absenceId));

                // A null response or a non-success status code counts as a failure, even though no
                // exception was thrown.
                if (response is null ||
                    !StatusCodeHelper.IsSuccessfulUpdateStatus(response.StatusCode))
                {
                    return Result.Fail(
                        $"Failed to update absence {absenceId} to status {newStatus}. " +
                        $"HTTP {response?.StatusCode.ToString() ?? "null"}");
                }
            }
            catch (ApiException ex)
            {
                var result = new Result { Succeeded = false };
                // Append returns a new sequence, so the result must be reassigned to keep the
                // message.
                result.Messages = result.Messages.Append(ex.Message);
                ex.MarshalErrorsToResult(result);
                return result;
            }
            catch (Exception ex)
            {
                return Result.Fail(ex.Message);
            }

            return Result.Success();
        }

        /// <summary>
        /// Maps a domain layer's <see cref="EmployeeAbsenceStatus"/> to its service
        ///  layer equivalent, if a mapping exists.
        /// </summary>
        /// <param name="domainStatus">The domain absence status to look up.</param>
        /// <param name="serviceStatus">When the method returns <see langword="true"/>, contains the service status that corresponds to <paramref name="domainStatus"/>; otherwise, the nearest supported status.</param>
        /// <returns>
        /// <see langword="true"/> if a direct mapping exists; <see langword="false"/> if the status is unrecognised and <paramref name="serviceStatus"/> holds the nearest supported value.
        /// </returns>
        private static bool TryMapStatus(
            EmployeeAbsenceStatus domainStatus,
            out V1UpdateEmployeeAbsenceRequestModelStatus serviceStatus)
        {
            switch (domainStatus)
            {
                case EmployeeAbsenceStatus.Submitted:
                    serviceStatus = V1UpdateEmployeeAbsenceRequestModelStatus.Submitted;
                    return true;
                
                // The domain Approved corresponds to the service's Accepted value.
                case EmployeeAbsenceStatus.Approved:
                    serviceStatus = V1UpdateEmployeeAbsenceRequestModelStatus.Accepted;
                    return true;

                case EmployeeAbsenceStatus.Rejected:
                    serviceStatus = V1UpdateEmployeeAbsenceRequestModelStatus.Rejected;
                    return true;
                
                // Unknown statuses yield Submitted with false, so each caller decides whether to
                // fall back or reject.
                default:
                    serviceStatus = V1UpdateEmployeeAbsenceRequestModelStatus.Submitted;
                    return false;
            }
        }

        // =====================================================================
        // Payslips
        // =====================================================================

        /// <summary>
        /// Posts a collection of payslips to the service.
        /// </summary>
        /// <param name="tenantId">The tenant identifier.</param>
        /// <param name="payslips">The payslips to publish.</param>
        /// <param name="token">The OAuth 2.0 bearer token.</param>
        /// <returns>
        /// A result containing the succeeded and failed payslips;
        /// or a failure result if the operation fails.
        /// </returns>
        public async Task<IResult<PayslipsResultDto>> PostPayslipsAsync(
             Guid tenantId,
             IList<OnlinePayslip> payslips,
             string token)
        {
            // An invalid token fails the whole batch before any item is sent.
            if (TokenInvalid(token))
                return Result.Fail<PayslipsResultDto>(
                    "AuthenticationToken must not be null or empty.", null);

            _pdsClient.SetToken(token);
            // Starts as successful. Individual item failures flip or add to it under the lock,
            // because items complete concurrently.
            var result = new Result<PayslipsResultDto>
            {
                Succeeded = true,
                Data = new PayslipsResultDto()
            };

            // All payslips are sent concurrently. Each item's outcome goes into the shared result
            // under a lock on that result.
            await Task.WhenAll(payslips.Select(async payslip =>
            {
                try
                {
                    // One key per payslip, created outside the retry delegate, so retries of the
                    // same item reuse it.
                    var xIdempotencyKey = Guid.NewGuid().ToString();
                    var body = _mapper.Map<RequestModel>(payslip);

                    var response = await ExecuteWithRetryAsync(() =>
                        _pdsClient.V1_GB_Payslips_CreatePayslipAsync(
                            xIdempotencyKey, body, tenantId, payslip.EmploymentId));

                    if (response is not null)
                        lock (result) result.Data.SucceededPayslips.Add(payslip);
                }
                catch (ApiException ex)
                {
                    lock (result)
                    {
                        ex.MarshalErrorsToResult(result);
                        result.Data.FailedPayslips.Add(payslip);
                    }
                }
                catch (Exception ex)
                {
                    lock (result)
                    {
                        result.Succeeded = false;
                        // Messages are rebuilt as a new list rather than mutated in place.
                        result.Messages = new List<string>(result.Messages)
                        {
                            ex.InnerException?.Message ?? ex.Message
                        };
                        result.Data.FailedPayslips.Add(payslip);
                    }
                }
            }));

            return result;
        }

        /// <summary>
        /// Updates a collection of payslips in the service.
        /// </summary>
        /// <param name="tenantId">The tenant identifier.</param>
        /// <param name="payslips">The payslips to update.</param>
        /// <param name="token">The OAuth 2.0 bearer token.</param>
        /// <returns>
        /// A result containing the succeeded and failed payslips;
        /// or a failure result if the operation fails.
        /// </returns>
        public async Task<IResult<PayslipsResultDto>> PutPayslipsAsync(
             Guid tenantId,
             IList<OnlinePayslip> payslips,
             string token)
        {
            if (TokenInvalid(token))
                return Result.Fail<PayslipsResultDto>(
                    "AuthenticationToken must not be null or empty.", null);

            _pdsClient.SetToken(token);
            var result = new Result<PayslipsResultDto>
            {
                Succeeded = true,
                Data = new PayslipsResultDto()
            };

            await Task.WhenAll(payslips.Select(async payslip =>
            {
                try
                {
                    // One key per payslip, created outside the retry delegate, so retries reuse
                    // it.
                    var xIdempotencyKey = Guid.NewGuid().ToString();
                    var body = _mapper.Map<Anonymous>(payslip);

                    var response = await ExecuteWithRetryAsync(() =>
                        _pdsClient.V1_GB_Payslips_UpdatePayslipAsync(
                            xIdempotencyKey,
                            body,
                            tenantId,
                            payslip.EmploymentId,
                            Guid.Parse(DataConditioning.ToGuid(payslip.Id))));

                    if (response is not null)
                        lock (result) result.Data.SucceededPayslips.Add(payslip);
                }
                catch (ApiException ex)
                {
                    lock (result)
                    {
                        ex.MarshalErrorsToResult(result);
                        result.Data.FailedPayslips.Add(payslip);
                    }
                }
                catch (Exception ex)
                {
                    lock (result)
                    {
                        result.Succeeded = false;
                        result.Messages = new List<string>(result.Messages)
                        {
                            ex.InnerException?.Message ?? ex.Message
                        };
                        result.Data.FailedPayslips.Add(payslip);
                    }
                }
            }));

            return result;
        }

        /// <summary>
        /// Gets the upload URL for a payslip file.
        /// </summary>
        /// <param name="payslip">The payslip whose file URL is required.</param>
        /// <param name="token">The OAuth 2.0 bearer token.</param>
        /// <param name="tenantId">The tenant identifier.</param>
        /// <param name="isUpdate">
        /// <c>true</c> to obtain a URL for updating an existing file;
        /// <c>false</c> to obtain a URL for uploading a new one.
        /// </param>
        /// <returns>
        /// A result containing the upload URL on success, or a failure result if
        /// the operation fails.
        /// </returns>
        public async Task<IResult<string>> GetPayslipFileURL(
            OnlinePayslip payslip,
            string token,
            Guid tenantId,
            bool isUpdate)
        {
            if (TokenInvalid(token))
                return Result.Fail<string>(
                    "AuthenticationToken must not be null or empty.", null);

            _pdsClient.SetToken(token);
            var result = new Result<string> { Succeeded = false, Data = null };

            try
            {
                // TryParse lets an unusable id produce a message instead of an exception.
                if (!Guid.TryParse(DataConditioning.ToGuid(payslip.Id), out var payslipGuid))
                {
                    result.Succeeded = false;
                    result.Messages = result.Messages.Append($"Payslip Id {payslip.Id} is invalid.");
                    return result;
                }

                // The same key is used across retries of this URL request.
                var xIdempotencyKey = Guid.NewGuid().ToString();
                string uploadUrl = null;

                // An existing file and a new file use different endpoints. Both return the upload
                // URL in the same shape.
                if (isUpdate)
                {
                    var response = await ExecuteWithRetryAsync(() =>
                        _pdsClient.V1_GB_Payslips_UpdatePayslipFileAsync(
                            xIdempotencyKey, tenantId, payslip.EmploymentId, payslipGuid));
                    uploadUrl = response.Result?.UploadUrl;
                }
                else
                {
                    var response = await ExecuteWithRetryAsync(() =>
                        _pdsClient.V1_GB_Payslips_UploadPayslipFileAsync(
                            xIdempotencyKey, tenantId, payslip.EmploymentId, payslipGuid));
                    uploadUrl = response.Result?.UploadUrl;
                }

                result.Data = uploadUrl;
                result.Succeeded = true;
            }
            catch (ApiException ex)
            {
                ex.MarshalErrorsToResult(result);
            }
            catch (Exception ex)
            {
                result.Succeeded = false;
                // Union drops duplicate messages when merging in the exception's messages.
                result.Messages = result.Messages.Union(ex.Messages());
            }

            return result;
        }

        // =====================================================================
        // P60s
        // =====================================================================

        /// <summary>
        /// Posts a collection of P60 records to the service.
        /// </summary>
        /// <param name="tenantId">The tenant identifier.</param>
        /// <param name="p60s">The P60 records to publish.</param>
        /// <param name="authorisationToken">The OAuth 2.0 bearer token.</param>
        /// <returns>
        /// A result containing the succeeded and failed P60 collections;
        /// or a failure result if the operation fails.
        /// </returns>
        public async Task<IResult<P60sResultDto>> PostP60sAsync(
            Guid tenantId,
            IList<OnlineP60> p60s,
            string authorisationToken)
        {
            if (TokenInvalid(authorisationToken))
                return Result.Fail<P60sResultDto>(
                    "AuthenticationToken must not be null or empty.", null);

            _pdsClient.SetToken(authorisationToken);
            var result = new Result<P60sResultDto>
            {
                Succeeded = true,
                Data = new P60sResultDto()
            };

            // All P60s are sent concurrently. Each item's outcome goes into the shared result
            // under a lock on that result.
            await Task.WhenAll(p60s.Select(async p60 =>
            {
                try
                {
                    // One key per P60, created outside the retry delegate, so retries of the same
                    // item reuse it.
                    var xIdempotencyKey = Guid.NewGuid().ToString();
                    var body = _mapper.Map<Anonymous2>(p60);

                    var response = await ExecuteWithRetryAsync(() =>
                        _pdsClient.V1_GB_TaxDocs_CreateTaxDocAsync(
                            xIdempotencyKey, body, tenantId, p60.EmploymentId));

                    if (response is not null)
                        lock (result) result.Data.SucceededP60s.Add(p60);
                }
                catch (ApiException ex)
                {
                    lock (result)
                    {
                        ex.MarshalErrorsToResult(result);
                        result.Data.FailedP60s.Add(p60);
                    }
                }
                catch (Exception ex)
                {
                    lock (result)
                    {
                        result.Succeeded = false;
                        result.Messages = new List<string>(result.Messages)
                        {
                            ex.InnerException?.Message ?? ex.Message
                        };
                        result.Data.FailedP60s.Add(p60);
                    }
                }
            }));

            return result;
        }

        /// <summary>
        /// Updates a collection of P60 records in the service.
        /// </summary>
        /// <param name="tenantId">The tenant identifier.</param>
        /// <param name="p60s">The P60 records to update.</param>
        /// <param name="authorisationToken">The OAuth 2.0 bearer token.</param>
        /// <returns>
        /// A result containing the succeeded and failed P60 collections;
        /// or a failure result if the operation fails.
        /// </returns>
        public async Task<IResult<P60sResultDto>> PutP60sAsync(
            Guid tenantId,
            IList<OnlineP60> p60s,
            string authorisationToken)
        {
            if (TokenInvalid(authorisationToken))
                return Result.Fail<P60sResultDto>(
                    "AuthenticationToken must not be null or empty.", null);

            _pdsClient.SetToken(authorisationToken);
            var result = new Result<P60sResultDto>
            {
                Succeeded = true,
                Data = new P60sResultDto()
            };

            await Task.WhenAll(p60s.Select(async p60 =>
            {
                try
                {
                    var xIdempotencyKey = Guid.NewGuid().ToString();
                    var body = _mapper.Map<Anonymous3>(p60);

                    var response = await ExecuteWithRetryAsync(() =>
                        _pdsClient.V1_GB_TaxDocs_UpdateTaxDocAsync(
                            xIdempotencyKey,
                            body,
                            tenantId,
                            p60.EmploymentId,
                            Guid.Parse(DataConditioning.ToGuid(p60.Id))));

                    if (response is not null)
                        lock (result) result.Data.SucceededP60s.Add(p60);
                }
                catch (ApiException ex)
                {
                    lock (result)
                    {
                        ex.MarshalErrorsToResult(result);
                        result.Data.FailedP60s.Add(p60);
                    }
                }
                catch (Exception ex)
                {
                    lock (result)
                    {
                        result.Succeeded = false;
                        result.Messages = new List<string>(result.Messages)
                        {
                            ex.InnerException?.Message ?? ex.Message
                        };
                        result.Data.FailedP60s.Add(p60);
                    }
                }
            }));

            return result;
        }

        /// <summary>
        /// Gets the upload URL for a P60 file.
        /// </summary>
        /// <param name="p60">The P60 record whose file URL is required.</param>
        /// <param name="token">The OAuth 2.0 bearer token.</param>
        /// <param name="tenantId">The tenant identifier.</param>
        /// <param name="isUpdate">
        /// <c>true</c> to obtain a URL for updating an existing file;
        /// <c>false</c> to obtain a URL for uploading a new one.
        /// </param>
        /// <returns>
        /// A result containing the upload URL on success, or a failure result if
        /// the operation fails.
        /// </returns>
        public async Task<IResult<string>> GetP60FileURL(
            OnlineP60 p60,
            string token,
            Guid tenantId,
            bool isUpdate)
        {
            if (TokenInvalid(token))
                return Result.Fail<string>(
                    "AuthenticationToken must not be null or empty.", null);

            _pdsClient.SetToken(token);
            var result = new Result<string> { Succeeded = false, Data = null };

            try
            {
                // TryParse lets an unusable id produce a message instead of an exception.
                if (!Guid.TryParse(DataConditioning.ToGuid(p60.Id), out var p60Guid))
                {
                    result.Succeeded = false;
                    result.Messages = result.Messages.Append($"P60 Id {p60.Id} is invalid.");
                    return result;
                }

                // The same key is used across retries of this URL request.
                var xIdempotencyKey = Guid.NewGuid().ToString();
                string uploadUrl = null;

                if (isUpdate)
                {
                    var response = await ExecuteWithRetryAsync(() =>
                        _pdsClient.V1_GB_TaxDocs_UpdateTaxDocFileAsync(
                            xIdempotencyKey, tenantId, p60.EmploymentId, p60Guid));
                    uploadUrl = response.Result?.UploadUrl;
                }
                else
                {
                    var response = await ExecuteWithRetryAsync(() =>
                        _pdsClient.V1_GB_TaxDocs_UploadTaxDocFileAsync(
                            xIdempotencyKey, tenantId, p60.EmploymentId, p60Guid));
                    uploadUrl = response.Result?.UploadUrl;
                }

                result.Data = uploadUrl;
                result.Succeeded = true;
            }
            catch (ApiException ex)
            {
                ex.MarshalErrorsToResult(result);
            }
            catch (Exception ex)
            {
                result.Succeeded = false;
                // Union drops duplicate messages when merging in the exception's messages.
                result.Messages = result.Messages.Union(ex.Messages());
            }

            return result;
        }
    }
}
