/*
 * Wraps the IErmClient web-service client to create, read and update employees for one tenant at a
 * time. Domain Person objects are turned into request models with AutoMapper, and status codes and
 * exceptions from the calls are folded into IResult values. Argument checks still throw. The
 * public methods check the token and tenant, then call SetToken on the shared client before
 * requesting. The batch insert runs single-employee POSTs concurrently and sorts each employee
 * into a success, not-found or failed list. Updates take a PersonDifferences, fetch the remote
 * employee when sub-records need their ids, issue one call per changed sub-record, and gather
 * non-success statuses into messages.
 */
using AutoMapper;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Polly;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.Erm;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Erm.API
{
    /// <summary>
    /// The class extends BaseClient, which supplies ExecuteWithRetryAsync and the _maxRetries field
    /// that the constructor assigns.
    /// </summary>
    public class ErmClientApi : BaseClient, IErmClientApi
    {
        /// <summary>
        /// The expand list of related collections requested when one employee is fetched. It lets
        /// GetEmployeeByIdAsync map a full Person, and lets UpdateEmployeeAsync find the ids of
        /// existing addresses, emails, phones and registration numbers.
        /// </summary>
        internal const string ExpandEmployees = "AdditionalRegistrationNumbers,Addresses,BankAccounts,Dimensions,EmailAddresses,PhoneNumbers";
        /// <summary>
        /// Page size for GetChangedEmployeeIdsAsync. The caller has no say in it there, unlike
        /// GetEmployeeIdsAsync, where the caller picks it.
        /// </summary>
        private const int PageSize = 100;

        private readonly IErmClient _ermClient;
        private readonly IMapper _mapper;
        private readonly ILogger<ErmClientApi> _logger;

        /// <summary>
        /// Every dependency is required, so a null argument fails at construction rather than on
        /// first use.
        /// </summary>
        public ErmClientApi(IErmClient ermClient, IMapper mapper, IOptions<IEmployeesHrOptions> options, ILogger<ErmClientApi> logger)
        {
            _ermClient = ermClient ?? throw new ArgumentNullException(nameof(ermClient));
            _mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            // A null options, a null options.Value, or a null MaxRetries all end in the same
            // ArgumentNullException.
            _maxRetries = options?.Value?.MaxRetries ?? throw new ArgumentNullException(nameof(options.Value));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        /// <summary>
        /// Creates one employee and reports success only for HTTP 201. The batch insert also uses
        /// it as its per-employee request, and reads its messages back.
        /// </summary>
        public async Task<IResult> InsertEmployeeAsync(global::QuaviTia.Payroll.Domain.Core.Model.Person employee, string authorisationToken, Guid tenantId)
        {
            if (employee == null)
            {
                throw new ArgumentNullException(nameof(employee));
            }

            if (string.IsNullOrWhiteSpace(authorisationToken))
            {
                throw new ArgumentException("AuthenticationToken must not be null or empty.", nameof(authorisationToken));
            }

            if (tenantId == Guid.Empty)
            {
                throw new ArgumentException("TenantId must not be null or empty.", nameof(tenantId));
            }
            // From here on, failures come back as a failed Result instead of an exception, so a
            // batch caller can carry on with the other employees.
            try
            {

                // Each call gets a fresh idempotency key, so calling this method twice for the
                // same person sends two separate create requests.
                var xIdempotencyKey = Guid.NewGuid().ToString();
                var createEmployeeParam = _mapper.Map<V2CreateEmployeeRequestModel>(employee);

                // The token is set on the shared client instance. Every method here does this
                // right before its request.
                _ermClient.SetToken(authorisationToken);
                var response = await _ermClient.V2TenantEmployeesPostAsync(xIdempotencyKey, createEmployeeParam, tenantId);
                // Any status other than 201 becomes the HttpStatusCode enum name as the only
                // message. A 404, for example, gives ["NotFound"], which
                // ParallelSubmitEmployeesToService checks for. A null response gives a fixed
                // message, and a 201 gives an empty list.
                return new Result
                {
                    Succeeded = response?.StatusCode == 201,
                    Messages = response != null ?
                        response.StatusCode == 201 ?
                            new List<string>() :
                            new List<string> { Enum.GetName(typeof(System.Net.HttpStatusCode), response.StatusCode) } :
                            new List<string> { "Failed to create employee in web service." }
                };

            }
            catch (ApiException e)
            {
                // ManageErrorCodes turns the ApiException into messages on the empty Result passed
                // in.
                return ManageErrorCodes.MarshalErrorsToResult(e, new Result());
            }
            catch (Exception ex)
            {
                // The inner exception's message is used when there is one, which usually carries
                // the more specific cause of a wrapped failure.
                return new Result
                {
                    Succeeded = false,
                    Messages = new List<string> { ex?.InnerException?.Message ?? ex.Message }
                };
            }
        }

        /// <summary>
        /// Reads one page of employee ids. Paging is left to the caller through pageNumber and
        /// itemsPerPage, and nothing is filtered or expanded.
        /// </summary>
        public async Task<IResult<GetEmployeeIdsResultsDto>> GetEmployeeIdsAsync(string authorisationToken, Guid tenantId, int? pageNumber, int? itemsPerPage)
        {
            if (string.IsNullOrWhiteSpace(authorisationToken))
            {
                throw new ArgumentException("AuthenticationToken must not be null or empty.", nameof(authorisationToken));
            }

            if (tenantId == Guid.Empty)
            {
                throw new ArgumentException("TenantId must not be null or empty.", nameof(tenantId));
            }

            try
            {
                _ermClient.SetToken(authorisationToken);

                // The filter and expand arguments are null here, so this lists all employees for
                // the tenant a page at a time.
                var response = await _ermClient.V2TenantEmployeesGetAsync(null, pageNumber, itemsPerPage, null, false, tenantId);

                // Paging info comes from response headers rather than the body. Either value is
                // null when the response is null.
                var clientIds = response?.Result?.Select(r => r.Id);
                var totalPages = response?.GetIntFromHeaders("X-Pagination-TotalPages");
                var currentPage = response?.GetIntFromHeaders("X-Pagination-CurrentPage");

                // Data is built even when Succeeded is false, so callers may get a DTO with null
                // ids and null paging values.
                return new Result<GetEmployeeIdsResultsDto>
                {
                    Succeeded = response != null && response.Result != null,
                    Data = new GetEmployeeIdsResultsDto(clientIds, totalPages, currentPage)
                };
            }
            catch (ApiException erm)
            {
                return ManageErrorCodes.MarshalErrorsToResult(erm, new Result<GetEmployeeIdsResultsDto>());
            }
            catch (Exception e) {
                return new Result<GetEmployeeIdsResultsDto>
                {
                    Succeeded = false,
                    Messages = new List<string> { e?.InnerException?.Message ?? e.Message }
                };
            }
        }

        /// <summary>
        /// Fetches one employee with its related collections and maps it to a Person. A non-200
        /// status, an empty body, or a payroll-exclusion setting all give a failed result rather
        /// than data.
        /// </summary>
        public async Task<IResult<global::QuaviTia.Payroll.Domain.Core.Model.Person>> GetEmployeeByIdAsync(Guid employeeId, string authorisationToken, Guid tenantId)
        {
            if (employeeId == Guid.Empty)
            {
                throw new ArgumentException("Employee Id must be supplied", nameof(employeeId));
            }

            if (string.IsNullOrWhiteSpace(authorisationToken))
            {
                throw new ArgumentException("AuthenticationToken must not be null or empty.", nameof(authorisationToken));
            }

            if (tenantId == Guid.Empty)
            {
                throw new ArgumentException("TenantId must not be null or empty.", nameof(tenantId));
            }
            try
            {
                _ermClient.SetToken(authorisationToken);
                var response = await _ermClient.V2TenantEmployeesGetAsync(ExpandEmployees, tenantId, employeeId);
                // Only an exact 200 counts as found. Any other status that does not throw falls
                // into the same failure message.
                if (response.StatusCode != 200 || response.Result == null)
                {
                    return Result.Fail<global::QuaviTia.Payroll.Domain.Core.Model.Person>($"Failed to retrieve employee {employeeId}.");
                }

                // The match is an exact, case-sensitive string compare. A setting value of "True"
                // would not exclude the employee.
                if (response.Result.Settings.Any(setting => setting.Key == "exclude_in_payroll" && setting.Value == "true"))
                {
                    return Result.Fail<global::QuaviTia.Payroll.Domain.Core.Model.Person>("Failed to retrieve employee - they are marked as excluded in Payroll.");
                }

                return new Result<global::QuaviTia.Payroll.Domain.Core.Model.Person>
                {
                    Succeeded = true,
                    Data = _mapper.Map<global::QuaviTia.Payroll.Domain.Core.Model.Person>(response.Result)
                };
            }
            catch (ApiException erm)
            {
                // Unlike the insert methods, the fetch methods log before converting the
                // exception.
                _logger.LogError(erm, "API Exception in GetEmployeeByIdAsync for EmployeeId: {EmployeeId}", employeeId);
                return ManageErrorCodes.MarshalErrorsToResult(erm, new Result<global::QuaviTia.Payroll.Domain.Core.Model.Person>());
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Exception in GetEmployeeByIdAsync for EmployeeId: {EmployeeId}", employeeId);
                return new Result<global::QuaviTia.Payroll.Domain.Core.Model.Person>
                {
                    Succeeded = false,
                    Messages = e?.Messages()
                };
            }
        }

        /// <summary>
        /// Collects the ids of every employee changed after since, walking all pages. A null since
        /// drops the filter and returns every employee id.
        /// </summary>
        public async Task<IResult<IEnumerable<Guid>>> GetChangedEmployeeIdsAsync(DateTime? since, string authorisationToken, Guid tenantId)
        {
            if (string.IsNullOrWhiteSpace(authorisationToken))
            {
                throw new ArgumentException("AuthenticationToken must not be null or empty.", nameof(authorisationToken));
            }

            if (tenantId == Guid.Empty)
            {
                throw new ArgumentException("TenantId must not be null or empty.", nameof(tenantId));
            }

            try
            {
                _ermClient.SetToken(authorisationToken);

                string filter = null;
                if (since.HasValue)
                {
                    // The time is first converted to UTC, then written in the sortable "s" format,
                    // which has no offset. A DateTime of unspecified kind is treated as local time
                    // by ToUniversalTime.
                    filter = $"ChangedSince gt {since?.ToUniversalTime():s}";
                }

                // The local function captures filter and tenantId, so the paging helper only
                // supplies the page number. Every page is requested with PageSize items.
                Task<ClientResponse<ICollection<Anonymous117>>> ServiceCallback(int page)
                {
                    return _ermClient.V2TenantEmployeesGetAsync(filter, page, PageSize, null, false, tenantId);
                }

                // GetPaginatedAsync drives the callback across pages and returns the combined
                // employees. Any ApiException from any page ends up in the catch below.
                var employees = await PagingUtils.GetPaginatedAsync(ServiceCallback);

                return new Result<IEnumerable<Guid>>
                {
                    Succeeded = true,
                    Data = employees.Select(e => e.Id)
                };
            }
            catch (ApiException erm)
            {
                _logger.LogError(erm, "API Exception in GetChangedEmployeeIdsAsync since: {Since}", since);
                return ManageErrorCodes.MarshalErrorsToResult(erm, new Result<IEnumerable<Guid>>());
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Exception in GetChangedEmployeeIdsAsync since: {Since}", since);
                return new Result<IEnumerable<Guid>>
                {
                    Succeeded = false,
                    Messages = e?.Messages()
                };
            }
        }

        /// <summary>
        /// Inserts a batch of employees concurrently. Not-found responses are kept apart from real
        /// failures, and only real failures mark the overall result as failed.
        /// </summary>
        public async Task<IResult<ErmEmployeeResultsDto>> InsertEmployeesAsync(IList<global::QuaviTia.Payroll.Domain.Core.Model.Person> employees, string authorisationToken, Guid tenantId)
        {
            if (string.IsNullOrWhiteSpace(authorisationToken))
            {
                throw new ArgumentException("AuthenticationToken must not be null or empty.", nameof(authorisationToken));
            }

            if (tenantId == Guid.Empty)
            {
                throw new ArgumentException("TenantId must not be null or empty.", nameof(tenantId));
            }

            // A null or empty batch is a success with no Data, and no request is made.
            if (employees == null || !employees.Any())
            {
                return Result.Success<ErmEmployeeResultsDto>();
            }

            // Data and Messages start out non-null, because the parallel submitter adds to both
            // from several tasks.
            var result = new Result<ErmEmployeeResultsDto>
            {
                Data = new ErmEmployeeResultsDto(),
                Messages = new List<string>()
            };

            // InsertEmployeeAsync is passed as the per-employee request. Its signature matches the
            // Func that ParallelSubmitEmployeesToService expects.
            await ParallelSubmitEmployeesToService(employees, InsertEmployeeAsync, authorisationToken, tenantId, result);
            // Employees sorted into NotFoundEmployees do not affect Succeeded. A batch with only
            // 404s still succeeds.
            result.Succeeded = !result.Data.FailedEmployees.Any();
            return result;
        }

        /// <summary>
        /// Applies a set of person differences to the remote employee through separate calls per
        /// sub-record. Null differences count as a success with nothing sent, before the token and
        /// tenant are even checked.
        /// </summary>
        public async Task<IResult> UpdateEmployeeAsync(PersonDifferences personDifferences, string authorisationToken, Guid tenantId)
        {
            if (personDifferences == null)
            {
                return Result.Success();
            }

            if (string.IsNullOrWhiteSpace(authorisationToken))
            {
                throw new ArgumentException("AuthenticationToken must not be null or empty.", nameof(authorisationToken));
            }

            if (tenantId == Guid.Empty)
            {
                throw new ArgumentException("TenantId must not be null or empty.", nameof(tenantId));
            }

            try
            {
                _ermClient.SetToken(authorisationToken);
                // These hold one response per attempted call. A response left null means that part
                // was not attempted, and CheckResponse skips it.
                var telephoneResponses = new List<ClientResponse>();
                var emailResponses = new List<ClientResponse>();
                ClientResponse employeeResponse = null;
                ClientResponse registrationNumberResponse = null;
                ClientResponse workEndDateResponse = null;
                ClientResponse addressResponse = null;
                ClientResponse bankAccountResponse = null;
                V2GetEmployeeResponseModel serviceEmployee = null;
                // The current remote employee is fetched only when a sub-record changed. Those
                // changes need ids of records that already exist there, such as the main address
                // or NI number. Changes to the person alone go out without this read.
                if (personDifferences.NiNumberDifference?.HasChanges() == true ||
                    personDifferences.AddressDifferences?.HasChanges() == true ||
                    personDifferences.EmailAddressDifferences?.HasChanges() == true ||
                    personDifferences.BankAccountDifferences?.HasChanges() == true ||
                    personDifferences.PhoneNumberDifferences?.HasChanges() == true)
                {
                    var serviceEmployeeResponse = await _ermClient.V2TenantEmployeesGetAsync(
                        ExpandEmployees, tenantId, personDifferences.EntityId);

                    // A failed read stops the update before any writes, so the sub-record changes
                    // are not partly applied.
                    if (serviceEmployeeResponse?.Result == null)
                    {
                        return Result.Fail(
                            $"Failed to retrieve employee {personDifferences.EntityId} for update.");
                    }

                    serviceEmployee = serviceEmployeeResponse.Result;
                }

                // Every builder runs whatever the differences are. Each one's State or HasChanges
                // decides below whether its call is made. Only the telephone builder is given the
                // fetched employee.
                var personBody = PersonPatchBuilder.Build(personDifferences);
                var niNumberBody = RegistrationNumberPatchBuilder.Build(personDifferences);
                var addressBody = AddressPatchBuilder.Build(personDifferences);
                var emailAddressBody = EmailAddressPatchBuilder.Build(personDifferences);
                var bankAccountBody = BankAccountPatchBuilder.Build(personDifferences);
                var telephoneNumberBody = TelephoneNumberPatchBuilder.Build(personDifferences, serviceEmployee);

                // The calls run one after another in a fixed order: person, work end date, NI
                // number, address, email, bank account, then phones. A thrown exception stops the
                // remaining ones and returns through the catches.
                if (personBody is not null)
                {
                    employeeResponse = await PushPersonChangesToErm(personDifferences.EntityId, tenantId, personBody);
                }

                // A cleared work end date uses its own unset endpoint rather than going through
                // the person patch.
                if (personDifferences.WorkEndDate.State == PropertyState.Cleared)
                {
                    workEndDateResponse = await UnsetWorkEndDateAsync(personDifferences.EntityId, tenantId);
                }

                if (niNumberBody.State != PropertyState.Noop)
                {
                    // registrationNumberResponse is still null here. It is passed in so the helper
                    // can return it unchanged when it makes no call.
                    registrationNumberResponse = await PushEmployeeNiNumberChangesToErm(personDifferences.EntityId, tenantId, registrationNumberResponse, niNumberBody, serviceEmployee);
                }

                if (addressBody.State != PropertyState.Noop)
                {
                    addressResponse = await PushEmployeeAddressChangesToErm(personDifferences.EntityId, tenantId, addressResponse, addressBody, serviceEmployee);
                }

                if (emailAddressBody.HasChanges)
                {
                    // The personal email is the one whose EmailType id equals the configured
                    // PersonalEmail type value. SingleOrDefault throws when two match, and that
                    // ends in the general catch as a failure.
                    var emailAddressId = serviceEmployee?.EmailAddresses?.SingleOrDefault(a => a.EmailType?.Id == SxpServiceIdentifiers.SxpTypeValues[SxpTypes.PersonalEmail].Value)?.Id;
                    await PushEmployeeEmailAddressChangesToErm(personDifferences.EmailAddressDifferences.PersonalEmailAddress, emailAddressId, emailAddressBody.Item3, personDifferences.EntityId, tenantId, emailResponses);
                }

                if (bankAccountBody.State != PropertyState.Noop)
                {

                    // The bank account id comes from the differences' own EntityId, not from the
                    // fetched employee, so bank changes do not need the remote read.
                    bankAccountResponse = await PushEmployeeBankAccountChangesToErm(personDifferences.EntityId,
                        personDifferences.BankAccountDifferences.EntityId, tenantId, bankAccountResponse, bankAccountBody);
                }

                if (telephoneNumberBody.HasChanges)
                {

                    // Phones are matched on the type Name against the table's Key, while emails
                    // and addresses match on type Id against Value. More than one match of either
                    // type throws here.
                    var mainPhoneNumberId = serviceEmployee?.PhoneNumbers?.SingleOrDefault(pn => pn.PhoneNumberType?.Name == SxpServiceIdentifiers.SxpTypeValues[SxpTypes.Telephone].Key)?.Id;
                    var mobilePhoneNumberId = serviceEmployee?.PhoneNumbers?.SingleOrDefault(pn => pn.PhoneNumberType?.Name == SxpServiceIdentifiers.SxpTypeValues[SxpTypes.Mobile].Key)?.Id;

                    // Main and mobile are pushed separately, and each makes a call only if its own
                    // property state is Added, Cleared or Updated.
                    await PushEmployeeTelephoneNumberChangesToErm(personDifferences.PhoneNumberDifferences.MainPhoneNumber, telephoneNumberBody.Main, personDifferences.EntityId, tenantId, telephoneResponses, mainPhoneNumberId);
                    await PushEmployeeTelephoneNumberChangesToErm(personDifferences.PhoneNumberDifferences.MobilePhoneNumber, telephoneNumberBody.Mobile, personDifferences.EntityId, tenantId, telephoneResponses, mobilePhoneNumberId);
                }

                // Each check yields a message for a failed status and null otherwise. Nulls are
                // dropped, so an address PATCH returning 400 leaves one item: "Address update
                // failed: BadRequest".
                var responseItems = new[]
                {
                    CheckResponse(employeeResponse, "Employee"),
                    CheckResponse(workEndDateResponse, "Employee Work End Date"),
                    CheckResponse(registrationNumberResponse, "NI Number"),
                    CheckResponse(addressResponse, "Address"),
                    CheckResponse(bankAccountResponse, "Bank Account"),
                    CheckResponses(emailResponses, "Email Addresses"),
                    CheckResponses(telephoneResponses, "Telephone Numbers")
                }.Where(s => s != null);

                // Success means no failure messages. Skipped calls, such as a delete whose record
                // id was not found, add nothing here, so they do not make the result fail.
                return new Result
                {
                    Succeeded = !responseItems.Any(),
                    Messages = responseItems
                };
            }
            catch (ApiException erm)
            {
                _logger.LogError(erm, "API Exception in UpdatePersonRemote");
                return ManageErrorCodes.MarshalErrorsToResult(erm, new Result<IEnumerable<Guid>>());
            }
            catch (Exception e)
            {
                _logger.LogError(e, "API Exception in UpdatePersonRemote");
                return new Result<IEnumerable<Guid>>
                {
                    Succeeded = false,
                    Messages = e?.Messages()
                };
            }
        }

        /// <summary>
        /// Clears the work end date through its dedicated endpoint.
        /// </summary>
        private Task<ClientResponse> UnsetWorkEndDateAsync(
            Guid employeeId,
            Guid tenantId)
        {
            // The key is made outside the lambda, so every run of the lambda inside
            // ExecuteWithRetryAsync sends the same idempotency key.
            var xIdempotencyKey = Guid.NewGuid().ToString();

            return ExecuteWithRetryAsync(() =>
                _ermClient.V2TenantEmployeesUnsetWorkEndDateAsync(xIdempotencyKey, tenantId, employeeId));
        }

        /// <summary>
        /// Runs serviceRequest for every employee at once and sorts each into the lists on the
        /// shared result. All writes to result happen under a lock on it, because several tasks
        /// finish concurrently.
        /// </summary>
        private async Task ParallelSubmitEmployeesToService(
            ICollection<global::QuaviTia.Payroll.Domain.Core.Model.Person> employeesToSubmit,
            Func<global::QuaviTia.Payroll.Domain.Core.Model.Person, string, Guid, Task<IResult>> serviceRequest,
            string authorisationToken,
            Guid tenantId,
            Result<ErmEmployeeResultsDto> result)
        {
            // Task.WhenAll starts one task per employee with no limit. A batch of 500 puts 500
            // requests in flight at once.
            await Task.WhenAll(employeesToSubmit.Select(async employee =>
            {
                try
                {
                    // this is called in parallel queries so no async before this awaited call
                    var singleEmployeeResult = await serviceRequest(employee, authorisationToken, tenantId);

                    lock (result)
                    {
                        if (singleEmployeeResult.Succeeded)
                        {
                            result.Data.SuccessfulEmployees.Add(employee);
                        }
                        else
                        {
                            // A failure whose messages include the enum name "NotFound" is treated
                            // as a missing employee, not a failure. This relies on
                            // InsertEmployeeAsync putting that name in Messages for a 404. A null
                            // Messages would throw here and be recorded by the catch below as a
                            // failure.
                            if (singleEmployeeResult.Messages.Contains(Enum.GetName(typeof(System.Net.HttpStatusCode), System.Net.HttpStatusCode.NotFound)))
                            {
                                result.Data.NotFoundEmployees.Add(employee);
                            }
                            else
                            {
                                result.Data.FailedEmployees.Add(employee);
                                // Messages are copied only for real failures. Not-found employees
                                // add no message to the batch result.
                                if (singleEmployeeResult.Messages != null && singleEmployeeResult.Messages.Any())
                                {
                                    result.AddMessages(singleEmployeeResult.Messages);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // serviceRequest.Method.Name logs the delegate's method name, such as
                    // InsertEmployeeAsync, next to the employee id.
                    _logger.LogError(ex, "Error: Service call {Name} failed on employee {Id}", serviceRequest.Method.Name, employee.Id);
                    lock (result)
                    {
                        result.Data.FailedEmployees.Add(employee);
                        result.AddMessages(new[] { ex.Message });
                    }
                }
            }));
        }

        /// <summary>
        /// Sends the bank account change chosen by its state: PATCH for Updated, POST for Added,
        /// DELETE for Cleared. Any other state returns the incoming response unchanged. One key
        /// covers whichever single call is made.
        /// </summary>
        private async Task<ClientResponse> PushEmployeeBankAccountChangesToErm(Guid employeeId, Guid bankAccountId, Guid tenantId, ClientResponse bankAccountResponse, (PropertyState stateValue, Anonymous10 inBody) bankAccountBody)
        {
            var xIdempotencyKey = Guid.NewGuid().ToString();
            if (bankAccountBody.stateValue == PropertyState.Updated)
            {
                bankAccountResponse = await ExecuteWithRetryAsync(() =>
                        _ermClient.V1TenantEmployeesBankAccountsPatchAsync(bankAccountBody.inBody, xIdempotencyKey, tenantId, employeeId, bankAccountId));
            }
            if (bankAccountBody.stateValue == PropertyState.Added)
            {
                bankAccountResponse = await ExecuteWithRetryAsync(() =>
                    _ermClient.V1TenantEmployeesBankAccountsPostAsync(xIdempotencyKey, bankAccountBody.inBody, tenantId, employeeId));
            }
            if (bankAccountBody.stateValue == PropertyState.Cleared)
            {
                bankAccountResponse = await ExecuteWithRetryAsync(() =>
                    _ermClient.V1TenantEmployeesBankAccountsDeleteAsync(xIdempotencyKey, tenantId, employeeId, bankAccountId));
            }

            return bankAccountResponse;
        }

        /// <summary>
        /// Applies one phone number's state as a POST, DELETE or PATCH and appends the response to
        /// the shared list. Delete and patch need an existing id. Without one they only log and
        /// return, so no response is recorded.
        /// </summary>
        private async Task PushEmployeeTelephoneNumberChangesToErm(Property<string> telephoneNumber, Anonymous13 telephoneNumberBody, Guid employeeId, Guid tenantId, List<ClientResponse> telephoneResponses, Guid? telephoneNumberId)
        {
            var xIdempotencyKey = Guid.NewGuid().ToString();
            if (telephoneNumber.State == PropertyState.Added)
            {
                // Adding needs no existing id. The new number is posted under the employee.
                var telephoneResponse = await ExecuteWithRetryAsync(() =>
                    _ermClient.V1TenantEmployeesPhoneNumbersPostAsync(xIdempotencyKey, telephoneNumberBody, tenantId, employeeId
                    ));

                telephoneResponses.Add((ClientResponse)telephoneResponse);
            }
            else if (telephoneNumber.State == PropertyState.Cleared)
            {
                if (!telephoneNumberId.HasValue)
                {
                    _logger.LogError("Unable to delete telephone number for employee Id {EmployeeId} as the telephone number Id was not found.", employeeId);
                    return;
                }

                var telephoneResponse = await ExecuteWithRetryAsync(() =>
                    _ermClient.V1TenantEmployeesPhoneNumbersDeleteAsync(xIdempotencyKey, tenantId, employeeId, telephoneNumberId.Value));
                telephoneResponses.Add(telephoneResponse);
            }
            else if (telephoneNumber.State == PropertyState.Updated)
            {
                if (!telephoneNumberId.HasValue)
                {
                    _logger.LogError("Unable to patch telephone number for employee Id {EmployeeId} as the telephone number Id was not found.", employeeId);
                    return;
                }

                var telephoneResponse = await ExecuteWithRetryAsync(() =>
                    _ermClient.V1TenantEmployeesPhoneNumbersPatchAsync(telephoneNumberBody, xIdempotencyKey, tenantId, employeeId, telephoneNumberId.Value));
                telephoneResponses.Add((ClientResponse)telephoneResponse);
            }
        }

        /// <summary>
        /// Dispatches the personal email change by state to the post, delete or patch helper. Any
        /// other state sends nothing.
        /// </summary>
        private async Task PushEmployeeEmailAddressChangesToErm(Property<string> emailAddress, Guid? emailAddressId, Anonymous8 emailAddressBody, Guid employeeId, Guid tenantId, List<ClientResponse> emailResponses)
        {
            if (emailAddress.State == PropertyState.Added)
            {
                await PostEmailAddress(employeeId, tenantId, emailResponses, emailAddressBody);
            }
            else if (emailAddress.State == PropertyState.Cleared)
            {
                await DeleteEmailAddress(employeeId, tenantId, emailResponses, emailAddressId);
            }
            else if (emailAddress.State == PropertyState.Updated)
            {
                await PatchEmailAddress(employeeId, tenantId, emailResponses, emailAddressBody, emailAddressId);
            }
        }

        /// <summary>
        /// Patching needs the id of the existing personal email. If it was not found on the fetched
        /// employee, an error is logged and nothing is sent or recorded.
        /// </summary>
        private async Task PatchEmailAddress(Guid employeeId, Guid tenantId, List<ClientResponse> emailResponses, Anonymous8 emailAddressBody, Guid? emailAddressId)
        {
            if (!emailAddressId.HasValue)
            {
                _logger.LogError("Unable to patch email address for employee Id {EmployeeId} as the email address Id was not found.", employeeId);
                return;
            }

            var xIdempotencyKey = Guid.NewGuid().ToString();
            var emailResponse = await ExecuteWithRetryAsync(() =>
                _ermClient.V1TenantEmployeesEmailAddressesPatchAsync(emailAddressBody, xIdempotencyKey, tenantId, employeeId, emailAddressId.Value)
            );
            emailResponses.Add((ClientResponse)emailResponse);
        }

        /// <summary>
        /// Deleting likewise needs the existing id, and a missing one is logged and skipped without
        /// a response.
        /// </summary>
        private async Task DeleteEmailAddress(Guid employeeId, Guid tenantId, List<ClientResponse> emailResponses, Guid? emailAddressId)
        {
            if (!emailAddressId.HasValue)
            {
                _logger.LogError("Unable to delete email address for employee Id {EmployeeId} as the email address Id was not found.", employeeId);
                return;
            }

            var xIdempotencyKey = Guid.NewGuid().ToString();
            var emailResponse = await ExecuteWithRetryAsync(() =>
                _ermClient.V1TenantEmployeesEmailAddressesDeleteAsync(xIdempotencyKey, tenantId, employeeId, emailAddressId.Value)
            );
            emailResponses.Add(emailResponse);
        }

        /// <summary>
        /// Posting needs no existing id. The response is added to the list that CheckResponses
        /// reads later.
        /// </summary>
        private async Task PostEmailAddress(Guid employeeId, Guid tenantId, List<ClientResponse> emailResponses, Anonymous8 emailAddressBody)
        {
            var xIdempotencyKey = Guid.NewGuid().ToString();
            var emailResponse = await ExecuteWithRetryAsync(() =>
                _ermClient.V1TenantEmployeesEmailAddressesPostAsync(xIdempotencyKey, emailAddressBody, tenantId, employeeId)
            );
            emailResponses.Add((ClientResponse)emailResponse);
        }

        /// <summary>
        /// Sends the main address change. Updated and Cleared first find the existing main address
        /// id on the fetched employee, and Added posts a new one. A missing main address logs a
        /// warning and returns the incoming response, which is null from the caller, so nothing is
        /// reported as failed.
        /// </summary>
        private async Task<ClientResponse> PushEmployeeAddressChangesToErm(Guid employeeId, Guid tenantId, ClientResponse addressResponse, (PropertyState stateValue, V1UpdateAddressForClientRequestModel inBodyPatch, V1CreateAddressForClientRequestModel inBody) addressBody, V2GetEmployeeResponseModel serviceEmployee)
        {
            var xIdempotencyKey = Guid.NewGuid().ToString();

            if (addressBody.stateValue == PropertyState.Updated || addressBody.stateValue == PropertyState.Cleared)
            {
                // The main address is the one whose AddressTypes list holds the MainAddress type
                // id. An address can have several types, so this checks Any within each address.
                var mainAddressId = serviceEmployee.Addresses?.SingleOrDefault(a => a.AddressTypes != null && a.AddressTypes.Any(t => t.Id == SxpServiceIdentifiers.SxpTypeValues[SxpTypes.MainAddress].Value))?.Id;

                if (!mainAddressId.HasValue)
                {
                    _logger.LogWarning("Failed to push address change to ERM - main address not found on employee Id {EntityId}.", employeeId);
                    return addressResponse;
                }

                if (addressBody.stateValue == PropertyState.Cleared)
                {
                    addressResponse = await ExecuteWithRetryAsync(() =>
                        _ermClient.V1TenantEmployeesAddressesDeleteAsync(xIdempotencyKey, tenantId, employeeId, mainAddressId.Value));
                }
                else if (addressBody.stateValue == PropertyState.Updated)
                {
                    addressResponse = await ExecuteWithRetryAsync(() =>
                        _ermClient.V1TenantEmployeesAddressesPatchAsync(addressBody.inBodyPatch, xIdempotencyKey, tenantId, employeeId, mainAddressId.Value));
                }
            }
            else if (addressBody.stateValue == PropertyState.Added)
            {
                addressResponse = await ExecuteWithRetryAsync(() =>
                    _ermClient.V1TenantEmployeesAddressesPostAsync(xIdempotencyKey, addressBody.inBody, tenantId, employeeId));
            }

            return addressResponse;
        }

        /// <summary>
        /// Sends the NI number change by state. Added posts the new body, while Cleared and Updated
        /// act on the existing NI registration number found on the fetched employee.
        /// </summary>
        private async Task<ClientResponse> PushEmployeeNiNumberChangesToErm(Guid employeeId, Guid tenantId, ClientResponse registrationNumberResponse, (PropertyState stateValue, Anonymous12 inBodyPatch, V1CreateRegistrationNumberForAnEntityRequestModel inBody) registrationNumberBody, V2GetEmployeeResponseModel serviceEmployee)
        {
            // FirstOrDefault is used here, so when there are several NI-type numbers the first one
            // is taken rather than throwing. The rn?. guard also skips null entries.
            var niNumberId = serviceEmployee
                ?.AdditionalRegistrationNumbers
                ?.FirstOrDefault(rn => rn?.RegistrationNumberType?.Id == SxpServiceIdentifiers.SxpTypeValues[SxpTypes.NINumber].Value);

            var xIdempotencyKey = Guid.NewGuid().ToString();

            if (registrationNumberBody.stateValue == PropertyState.Added)
            {
                var clientResponse = await ExecuteWithRetryAsync(() =>
                    _ermClient.V1TenantEmployeesRegistrationNumbersPostAsync(xIdempotencyKey, registrationNumberBody.inBody, tenantId, employeeId)
                );
                registrationNumberResponse = clientResponse;
            }

            // A missing NI number on delete only logs a warning and falls through. The Updated
            // branch below cannot match the same state, so the incoming response comes back.
            if (registrationNumberBody.stateValue == PropertyState.Cleared)
            {
                if (niNumberId is null)
                {
                    _logger.LogWarning("Failed to delete NI Number in ERM - NI Number not found on employee Id {EntityId}.", employeeId);
                }
                else
                {
                    var clientResponse = await ExecuteWithRetryAsync(() =>
                       _ermClient.V1TenantEmployeesRegistrationNumbersDeleteAsync(xIdempotencyKey, tenantId, employeeId, niNumberId.Id)
                   );
                    registrationNumberResponse = clientResponse;
                }
            }
            if (registrationNumberBody.stateValue == PropertyState.Updated)
            {
                if (niNumberId is null)
                {
                    _logger.LogWarning("Failed to update NI Number in ERM - NI Number not found on employee Id {EntityId}.", employeeId);
                    return registrationNumberResponse;
                }

                var clientResponse = await ExecuteWithRetryAsync(() =>
                    _ermClient.V1TenantEmployeesRegistrationNumbersPatchAsync(registrationNumberBody.inBodyPatch, xIdempotencyKey, tenantId, employeeId, niNumberId.Id)
                );
                registrationNumberResponse = clientResponse;
            }

            return registrationNumberResponse;
        }

        /// <summary>
        /// Sends the person-level changes as one V2 employee PATCH, retried through
        /// ExecuteWithRetryAsync with a single key.
        /// </summary>
        private async Task<ClientResponse> PushPersonChangesToErm(Guid employeeId, Guid tenantId, V1UpdateEmployeeRequestModel employeeBody)
        {
            var xIdempotencyKey = Guid.NewGuid().ToString();
            var result = await ExecuteWithRetryAsync(() =>
                _ermClient.V2TenantEmployeesPatchAsync(employeeBody, xIdempotencyKey, tenantId, employeeId));

            return result;
        }

        /// <summary>
        /// Turns one response into a failure message, or null when the call was not made (null
        /// response) or its status counts as a successful update by StatusCodeHelper.
        /// </summary>
        private static string CheckResponse(ClientResponse response, string entityName)
        {
            if (response == null)
            {
                return null;
            }

            if (!StatusCodeHelper.IsSuccessfulUpdateStatus(response.StatusCode))
            {
                // The message is the entity name plus the status enum name. A 409, for example,
                // gives "Bank Account update failed: Conflict".
                return $"{entityName} update failed: {Enum.GetName(typeof(System.Net.HttpStatusCode), response.StatusCode)}";
            }

            return null;
        }

        /// <summary>
        /// Reports only the first failing response in the list, so a second phone failure adds no
        /// extra message. An empty list gives null.
        /// </summary>
        private static string CheckResponses(List<ClientResponse> responses, string entityName)
        {
            foreach (var response in responses)
            {
                var validate = CheckResponse(response, entityName);
                if (validate != null)
                {
                    return validate;
                }
            }

            return null;
        }
    }
}
