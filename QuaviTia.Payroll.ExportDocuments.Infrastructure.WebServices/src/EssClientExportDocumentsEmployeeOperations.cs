/*
 * Wraps the ESS employment API client to list, create, update, delete and check employments for
 * one company, and to add or remove services on an employment. Each public method makes its own
 * API calls with the caller's token and company id, and reports the outcome as a result object
 * instead of throwing. Bulk insert and update first run the shared parameter check, then handle
 * one employment at a time and sort the outcomes into success, conflict and not-found lists.
 * Caught exceptions become failed results with messages, and some of them are also logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ESSClient.Client;
using ESSClient.Helpers;
using ESSClient.Model;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.Interfaces;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.EssUtilities;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Interfaces;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Utilities;
using AutoMapper;
using AddEmploymentServiceRequest = ESSClient.Model.AddEmploymentServiceRequest;
using RemoveEmploymentServiceRequest = ESSClient.Model.RemoveEmploymentServiceRequest;
using UpdateEmploymentRequest = ESSClient.Model.UpdateEmploymentRequest;
using EmploymentApi = ESSClient.Api.EmploymentApi;

namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices
{
    public class EssClientExportDocumentsEmployeeOperations : IExportDocumentsEmployeeOperations
    {
        private readonly EmploymentApi _employmentApiClient;
        private readonly IMapper _mapper;
        private readonly ILogger _logger;
        /// <summary>
        /// The page size for listing is read from these options on every page request; when Value
        /// is null, maxPageSize is passed as null.
        /// </summary>
        private readonly IOptions<IExportDocumentsOptions> _options;

        public EssClientExportDocumentsEmployeeOperations(
            EmploymentApi employmentApiClient,
            IMapper mapper,
            ILogger logger,
            IOptions<IExportDocumentsOptions> options)
        {
            // Each dependency is checked here, so a missing one throws ArgumentNullException when
            // the object is built rather than on first use.
            _employmentApiClient = employmentApiClient ?? throw new ArgumentNullException(nameof(employmentApiClient));
            _mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _options = options ?? throw new ArgumentNullException(nameof(options));
        }

        /// <summary>
        /// Reads employments page by page and returns them all in one read-only collection, or a
        /// failed result with a message.
        /// </summary>
        public async Task<IResult<IReadOnlyCollection<EmploymentDto>>> GetAllEmploymentsAsync(string token, string companyId)
        {
            var result = new Result<IReadOnlyCollection<EmploymentDto>>
            {
                Succeeded = true
            };

            var employments = new List<EmploymentDto>();
            // A null token on the first call asks for the first page; after that it holds the
            // token the API returned for the next page.
            string nextToken = null;

            try
            {
                // The loop follows continuation tokens: with three pages, the first call (token
                // null) returns token A, the call with A returns B, and the call with B returns no
                // token, so the loop stops with all three pages' items gathered.
                do
                {
                    var response = await _employmentApiClient.CoreCompaniesCompanyIdEmploymentsGetAsyncWithHttpInfo(
                        companyId,
                        authorization: token,
                        maxPageSize: _options.Value?.DownloadPageSize,
                        nextToken: nextToken);

                    // Any status other than 200 ends the listing at once; pages already read are
                    // dropped, because Data is only set after the loop finishes.
                    if (response.StatusCode != 200) // 200 OK
                    {
                        result.Succeeded = false;
                        result.Messages = result.Messages.Append(
                            $"Failed to retrieve employments. Status code: {response.StatusCode}");
                        return result;
                    }

                    nextToken = response.Data?.NextToken;
                    // A page with no data or no items adds nothing, so an empty company yields an
                    // empty collection, not null.
                    employments.AddRange(response.Data?.Items?.Select(e =>
                        _mapper.Map<EmploymentDto>(e)) ?? Enumerable.Empty<EmploymentDto>());

                }
                while (!String.IsNullOrWhiteSpace(nextToken));

                result.Data = employments.AsReadOnly();
            }
            catch (Exception e)
            {
                result.Succeeded = false;
                // The inner exception's message is preferred when there is one, since it often
                // holds the underlying cause.
                result.Messages = result.Messages.Append(e.InnerException?.Message ?? e.Message);
            }

            return result;
        }

        /// <summary>
        /// Creates each employment in turn and sorts the outcomes: created ones (as mapped from the
        /// API reply) go to SuccessfulEmployments and ones that already exist go to
        /// ConflictEmployments.
        /// </summary>
        public async Task<IResult<EmploymentsResultDto>> InsertEmploymentsAsync(IList<EmploymentDto> employments, string token, string companyId)
        {
            var result = ValidateEmploymentParameters(employments, token, companyId);
            // A failed check returns before any API call; the result still carries a non-null,
            // empty Data.
            if (!result.Succeeded)
            {
                return result;
            }

            foreach (var employment in employments)
            {
                try
                {
                    var request = _mapper.Map<CreateEmploymentRequest>(employment);

                    var response = await _employmentApiClient.CoreCompaniesCompanyIdEmploymentsPostAsyncWithHttpInfo(
                        request,
                        authorization: token,
                        companyId: companyId);

                    result.Data.SuccessfulEmployments.Add(_mapper.Map<EmploymentDto>(response.Data));

                }
                catch (ApiException e)
                {
                    // A 409 counts as "already exists": the employment is recorded as a conflict
                    // and the loop moves on without marking the result failed.
                    if (e.ErrorCode == 409) // 409 Conflict
                    {
                        result.Data.ConflictEmployments.Add(employment);
                        continue;
                    }

                    result.Succeeded = false;
                    // Any other API error replaces the message list with the handler's output and
                    // stops the loop; employments created before this one stay listed in Data.
                    result.Messages = HandleServiceExceptions.HandleGenericException(
                        e,
                        $"{employment.Forenames} {employment.Surname} {employment.Email}"
                    );

                    if (result.Messages.Any())
                    {
                        _logger.LogError(e, result.Messages.First());
                    }

                    return result;
                }
                catch (Exception e)
                {
                    // Unlike an API error, an unexpected exception does not stop the loop: the
                    // result is marked failed, but the remaining employments are still attempted.
                    var message =
                        $"An unexpected error occurred while creating employment for employee {employment.EmployeeReference} - {employment.Forenames} {employment.Surname}";
                    result.Messages = result.Messages.Append(message);
                    result.Succeeded = false;
                    _logger.LogError(e, message);
                }
            }

            return result;
        }


        /// <summary>
        /// Patches each employment in turn; updated ones go to SuccessfulEmployments as passed in,
        /// and ones the API does not know go to NotFoundEmployments.
        /// </summary>
        public async Task<IResult<EmploymentsResultDto>> UpdateEmploymentsAsync(IList<EmploymentDto> employments, string token, string companyId)
        {
            var result = ValidateEmploymentParameters(employments, token, companyId);
            if (!result.Succeeded)
            {
                return result;
            }

            foreach (var employment in employments)
            {
                try
                {
                    // The employment id is sent in the hyphenated 8-4-4-4-12 "D" form and
                    // lower-cased.
                    var request = _mapper.Map<UpdateEmploymentRequest>(employment);

                    // Updates the employment (PATCH method)
                    await _employmentApiClient.CoreCompaniesCompanyIdEmploymentsEmploymentIdPatchAsyncWithHttpInfo(
                        request,
                        authorization: token,
                        companyId: companyId,
                        employment.EmploymentId.ToString("D").ToLowerInvariant());

                    result.Data.SuccessfulEmployments.Add(employment);
                }
                catch (ApiException e)
                {
                    // A 404 means the employment does not exist; it is recorded as not found and
                    // the remaining employments are still updated.
                    if (e.ErrorCode == 404) // 404 Not Found
                    {
                        result.Data.NotFoundEmployments.Add(employment);
                        continue;   
                    }

                    // Any other API error stops the loop and returns with the handler's messages;
                    // earlier updates remain in Data.
                    result.Succeeded = false;
                    result.Messages = HandleServiceExceptions.HandleGenericException(
                        e,
                        $"{employment.Forenames} {employment.Surname} {employment.Email}"
                    );

                    if (result.Messages.Any())
                    {
                        _logger.LogError(e, result.Messages.First());
                    }

                    return result;
                }
                catch (Exception e)
                {
                    // This message also includes the inner or outer exception text. Processing
                    // continues with the next employment, as in the insert path.
                    var message =
                        $"An unexpected error occurred while creating employment for employee {employment.EmployeeReference} - {employment.Forenames} {employment.Surname}: {e.InnerException?.Message ?? e.Message}";
                    result.Messages = result.Messages.Append(message);
                    result.Succeeded = false;
                    _logger.LogError(e, message);
                }
            }

            return result;
        }


        /// <summary>
        /// Adds one service to an employment. An existing service counts as success, so calling
        /// this again for the same service is harmless.
        /// </summary>
        public async Task<IResult> InsertEmploymentServiceAsync(EmploymentDto employment, ServiceType serviceType, string token, string companyId, bool suppressEmails)
        {
            var result = new Result { Succeeded = true };

            try
            {
                var serviceEnum = MapAddEmploymentServiceRequestEnum(serviceType);

                // The suppress flag is forced to false for the Documents service; for any other
                // type the caller's suppressEmails value is sent.
                var request = new AddEmploymentServiceRequest(serviceType != ServiceType.Documents ? suppressEmails : false, serviceEnum);

                // Adds the employment service (POST method)
                await _employmentApiClient.CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPostAsyncWithHttpInfo(
                         request,
                         authorization: token,
                         companyId: companyId,
                         employment.EmploymentId.ToString("D").ToLowerInvariant());
            }
            catch (ApiException e)
            {
                // The API reports an existing service with 409, so the still-successful result is
                // returned with no message and no log entry.
                if (e.ErrorCode == 409) // 409 Conflict thrown when service already exists
                {
                    return result;
                }
                var message =
                    $"Failed to update employment services adding the service {serviceType} for employee {employment.EmployeeReference} - {employment.Forenames} {employment.Surname}";
                result.Messages = result.Messages.Append(message);
                result.Succeeded = false;
                _logger.LogError(e, message);
            }
            catch (Exception e)
            {
                var message =
                    $"An unexpected error occurred while adding the service {serviceType} for employee {employment.EmployeeReference} - {employment.Forenames} {employment.Surname}";
                result.Messages = result.Messages.Append(message);
                result.Succeeded = false;
                _logger.LogError(e, message);
            }

            return result;
        }

        /// <summary>
        /// Adds each service in order and returns the first failed result unchanged, so later
        /// services are not attempted. An empty collection returns success.
        /// </summary>
        public async Task<IResult> InsertEmploymentServicesAsync(EmploymentDto employment,
            IReadOnlyCollection<ServiceType> serviceTypes,
            string token,
            string companyId, bool suppressEmails)
        {
            var result = new Result { Succeeded = true };

            foreach (var serviceType in serviceTypes)
            {
                var insertResult = await InsertEmploymentServiceAsync(employment, serviceType, token, companyId, suppressEmails);
                if (!insertResult.Succeeded)
                {
                    return insertResult;
                }
            }

            return result;
        }

        /// <summary>
        /// Checks all three inputs without stopping at the first problem. For example, a null list
        /// and a blank token together give two messages. Data is always created, so the callers'
        /// success and conflict lists can be filled without null checks.
        /// </summary>
        private Result<EmploymentsResultDto> ValidateEmploymentParameters(IList<EmploymentDto> employments, string token, string companyId)
        {
            var result = new Result<EmploymentsResultDto>
            {
                Succeeded = true,
                Messages = new List<string>(),
                Data = new EmploymentsResultDto()
            };

            if (employments == null || employments.Count == 0)
            {
                result.Succeeded = false;
                result.Messages = result.Messages.Append("No employees provided for creation or updating.");
            }

            if (String.IsNullOrWhiteSpace(token))
            {
                result.Succeeded = false;
                result.Messages = result.Messages.Append("No authorisation token has been provided.");
            }

            if (String.IsNullOrWhiteSpace(companyId))
            {
                result.Succeeded = false;
                result.Messages = result.Messages.Append("No company identifier has been provided.");
            }

            return result;
        }

        /// <summary>
        /// Removes one service from an employment. Only a 202 reply counts as success, and every
        /// exception is turned into a failed result.
        /// </summary>
        public async Task<IResult> RemoveEmploymentServiceAsync(EmploymentDto employment, ServiceType service, string token, string companyId)
        {
            try
            {
                var enumValue = EnumConversionHelper.ToRemoveEmploymentRequestEnum(service);

                var request = new RemoveEmploymentServiceRequest(enumValue);

                var apiResponse = await _employmentApiClient.CoreCompaniesCompanyIdEmploymentsEmploymentIdServicesPatchAsyncWithHttpInfo(
                    request,
                    token,
                    companyId,
                    employment.EmploymentId.ToString("D").ToUpperInvariant());

                if (apiResponse.StatusCode.GetHashCode() != 202)
                {
                    // Any non-202 status gives a failed result whose only message is the
                    // response's string form.
                    return new Result()
                    {
                        Succeeded = false,
                        Messages = new List<string>() { apiResponse.ToString() }
                    };
                }

                return new Result() { Succeeded = true };
            }
            catch (Exception t)
            {
                return ExceptionResult.FromException(t);
            }

        }


        /// <summary>
        /// Deletes an employment. Only a 204 No Content reply counts as success; any other status
        /// gives a failed result with the response text as its message.
        /// </summary>
        public async Task<IResult> RemoveEmploymentAsync(EmploymentDto employment, string token, string companyId)
        {
            try
            {
                var minimalResponse = await _employmentApiClient.CoreCompaniesCompanyIdEmploymentsEmploymentIdDeleteAsyncWithHttpInfo(
                    companyId,
                    employment.EmploymentId.ToString("D").ToUpperInvariant(),
                    token);

                if (minimalResponse.StatusCode.GetHashCode() != 204)
                {
                    return new Result()
                    {
                        Succeeded = false,
                        Messages = new List<string>() { minimalResponse.ToString() }
                    };
                }

                return new Result() { Succeeded = true };
            }
            catch (Exception t)
            {
                // Any exception, including API errors, is turned into a failed result by the
                // shared exception helper.
                return ExceptionResult.FromException(t);
            }
        }

        /// <summary>
        /// Checks whether an employment exists. Data is true only when the call succeeds and the
        /// reply carries employment data.
        /// </summary>
        public async Task<IResult<bool>> DoesEmploymentExistAsync(EmploymentDto employment, string token,
            string companyId)
        {
            try
            {
                var apiResponse = await _employmentApiClient.CoreCompaniesCompanyIdEmploymentsEmploymentIdGetAsyncWithHttpInfo(
                    companyId,
                    employment.EmploymentId.ToString("D").ToUpperInvariant(),
                    token);

                // 200, 202, 409 and 404 statuses are allowed through; whether the employment
                // exists is then decided only by whether response data came back.
                if (apiResponse.StatusCode != 200 && apiResponse.StatusCode != 202 && apiResponse.StatusCode != 409 && apiResponse.StatusCode != 404)
                {
                    return new Result<bool>()
                    {
                        Succeeded = false,
                        Messages = new List<string>() { apiResponse.ToString() },
                        Data = false
                    };
                }

                // For example, a 200 reply with a body gives Succeeded true and Data true, while
                // an allowed status with no body gives Succeeded true and Data false.
                return new Result<bool>() { Succeeded = true, Data = apiResponse?.Data != null };
            }
            catch (ApiException e)
            {
                // A 404 or 409 thrown as an exception gives Data false with Succeeded false and no
                // message. Callers that only read Data see "does not exist", while those that
                // check Succeeded see a failure.
                if (e.ErrorCode == 404)
                {
                    return new Result<bool>() { Succeeded = false, Data = false };
                }

                if (e.ErrorCode == 409)
                {
                    return new Result<bool>() { Succeeded = false, Data = false };
                }

                // Other API errors, and any other exception below, give Data false with the
                // exception message.
                return new Result<bool>()
                {
                    Succeeded = false,
                    Messages = new List<string>() { e.Message },
                    Data = false
                };
            }
            catch (Exception e)
            {
                return new Result<bool>()
                {
                    Succeeded = false,
                    Messages = new List<string>() { e.Message },
                    Data = false
                };
            }
        }

        /// <summary>
        /// Converts the service type to the add-service request's enum: Documents becomes P60, and
        /// null or any other type becomes CONTRACTOR.
        /// </summary>
        private static AddEmploymentServiceRequest.ServiceEnum MapAddEmploymentServiceRequestEnum(ServiceType? serviceType)
        {
            if (serviceType != null)
            {
                switch (serviceType.Value)
                {
                    case ServiceType.Documents:
                        return AddEmploymentServiceRequest.ServiceEnum.P60;
                }
            }

            // Default when no service, or one without its own case, is specified
            return AddEmploymentServiceRequest.ServiceEnum.CONTRACTOR;
        }
    }
}
