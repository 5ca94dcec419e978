/*
 * Wraps the generated ESS API clients so the payroll export side can register companies and their
 * services, list and manage HR users and their group memberships, push payslips and P60s, and read
 * or update payslip settings, company details, subscriptions and tax years. Most public methods
 * first check their arguments and normalise the bearer token, then call one or more clients. They
 * turn the outcome into an IResult instead of letting API errors escape. Blocking client calls are
 * run through Task.Run. Insert and update paths log each request body before sending it. The
 * people and P60 listings follow NextToken until the server stops returning one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using AutoMapper;
using ESSClient.Api;
using ESSClient.Client;
using ESSClient.Model;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ExportDocuments.Domain;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.EssUtilities;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Interfaces;
using TaxYear = QuaviTia.Payroll.ExportDocuments.Domain.Model.TaxYear;

namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices
{
    /// <summary>
    /// One class serves six interfaces, so every operation shares the same injected clients, mapper
    /// and payload logger. It keeps no per-call state in fields; each method builds its own result
    /// object.
    /// </summary>
    public class EssClientExportDocumentsOperations : IExportDocumentsOperations, IStatusOperations, IEssPayslipOperations, IEssP60Operations, ISubscriptionService, IEssTaxYearsOperations
    {
        /// <summary>
        /// AutoMapper instance, used only to map service group responses and paged P60 items into
        /// domain types.
        /// </summary>
        private readonly IMapper _mapper;
        private readonly CoreApi _coreApiClient;
        private readonly GroupsApi _groupApiClient;
        private readonly PersonGroupApi _personGroupApiClient;
        private readonly HRApi _hrApiClient;
        private readonly PayslipsApi _payslipsApiClient;
        private readonly P60sApi _p60sApiClient;
        private readonly SubscriptionApi _subscriptionApi;
        private readonly TaxYearsApi _taxYearsApi;
        private readonly EmploymentApi _employmentApi;
        /// <summary>
        /// Records insert and update request bodies before they are sent, so a logged payload does
        /// not prove the request reached the service.
        /// </summary>
        private readonly PayloadLogger _payloadLogger;

        /// <summary>
        /// Every dependency is required; a null argument throws ArgumentNullException naming that
        /// parameter. The groups client is the fifth parameter but is assigned third, so take care
        /// when reordering parameters or fields.
        /// </summary>
        public EssClientExportDocumentsOperations(IMapper mapper, CoreApi coreApiClient, HRApi hrApiClient, PersonGroupApi personGroupApiClient, GroupsApi groupsApiClient, PayslipsApi payslipsApiClient, P60sApi p60sApiClient, SubscriptionApi subscriptionApi,
            TaxYearsApi taxYearsApi, EmploymentApi employmentApi, PayloadLogger payloadLogger)
        {
            _mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            _coreApiClient = coreApiClient ?? throw new ArgumentNullException(nameof(coreApiClient));
            _groupApiClient = groupsApiClient ?? throw new ArgumentNullException(nameof(groupsApiClient));
            _personGroupApiClient = personGroupApiClient ?? throw new ArgumentNullException(nameof(personGroupApiClient));
            _hrApiClient = hrApiClient ?? throw new ArgumentNullException(nameof(hrApiClient));
            _payslipsApiClient = payslipsApiClient ?? throw new ArgumentNullException(nameof(payslipsApiClient));
            _p60sApiClient = p60sApiClient ?? throw new ArgumentNullException(nameof(p60sApiClient));
            _subscriptionApi = subscriptionApi ?? throw new ArgumentNullException(nameof(subscriptionApi));
            _taxYearsApi = taxYearsApi ?? throw new ArgumentNullException(nameof(taxYearsApi));
            _employmentApi = employmentApi ?? throw new ArgumentNullException(nameof(employmentApi));
            _payloadLogger = payloadLogger ?? throw new ArgumentNullException(nameof(payloadLogger));
        }

        public async Task<IResult> RegisterCompanyAsync(RegisterCompanyDto companyToRegister, string authorisationToken)
        {
            // The checks run outside the try block, so a missing DTO, name or token reaches the
            // caller as an exception, not as a failed result.
            ValidateRegisterCompanyDto(companyToRegister);
            // The returned value replaces the argument, so "abc" is sent on as "Bearer abc".
            authorisationToken = ValidateAuthorisationToken(authorisationToken);

            try
            {
                // Map the dto to an acceptable request
                CreateCompanyRequest createCompanyRequest = CreateCompanyRequestFromDto(companyToRegister);
                // Any non-exception completion of the POST counts as success; the response body is
                // not read.
                await _coreApiClient.CoreCompaniesPostAsync(createCompanyRequest, authorisationToken);
                return new Result {Succeeded = true};
            }
            catch (ApiException apiException)
            {
                // This is tested before the general catch, so calling this method again for an
                // already registered company returns a plain success rather than an error result.
                if (apiException.ErrorCode == 409) // Conflict (i.e. Company already registered)
                {
                    return new Result {Succeeded = true};
                }

                // Any other API status is turned into a failed result by ExceptionResult, with
                // nothing thrown.
                return ExceptionResult.FromException(apiException);
            }
            catch (Exception e)
            {
                return ExceptionResult.FromException(e);
            }
        }

        /// <summary>
        /// This operation obtains the HR settings of the company whose id is supplied and returns the sub domain of the first of them.
        /// </summary>
        /// <param name="companyId">Required: The id of the company whose status information is required.</param>
        /// <param name="authorisationToken">Required: Used to authorise the request to the external facing API. This is must be in the following format:
        /// Bearer 1234567890.qwertyuiop.asdfghjkl</param>
        /// <returns>Returns the sub domain, or no data where the company has no HR settings</returns>
        public async Task<IResult<string>> GetCompanyStatusAsync(string companyId, string authorisationToken)
        {
            ValidateCompanyId(companyId);
            authorisationToken = ValidateAuthorisationToken(authorisationToken);

            try
            {
                // The blocking WithHttpInfo call runs on the thread pool so the caller can await
                // it.
                ApiResponse<HRSetting[]> hrSettingsResponse = await Task.Run(() => _hrApiClient.CompaniesCompanyIdHrSettingsGetWithHttpInfo(companyId, authorisationToken));
                Result<string> hrSettings = new Result<string> {Succeeded = true};
                // If the settings array is null or empty, the result still succeeds but Data stays
                // null. When there are several settings, only the first one's SubDomain is
                // returned.
                if (hrSettingsResponse.Data != null && hrSettingsResponse.Data.Length > 0)
                {
                    hrSettings.Data = hrSettingsResponse.Data.First().SubDomain;
                }

                return hrSettings;
            }
            catch (Exception e)
            {
                return ExceptionResult<string>.FromException(e);
            }
        }

        public async Task<IResult<ServiceGroups>> GetServiceGroupsAsync(string companyId, string authorisationToken)
        {
            ValidateCompanyId(companyId);
            authorisationToken = ValidateAuthorisationToken(authorisationToken);

            try
            {
                ApiResponse<CompanyGroupsResponse> serviceGroupsResponse = await Task.Run(() => _groupApiClient.CoreCompaniesCompanyIdGroupsGetWithHttpInfo(companyId, authorisationToken));
                // A response with no body is reported as a failure with a message, not as an empty
                // success.
                if (serviceGroupsResponse.Data != null)
                {
                    // AutoMapper must have a map from CompanyGroupsResponse to ServiceGroups
                    // configured, or Map throws and the catch below returns a failed result.
                    return new Result<ServiceGroups> {Succeeded = true, Data = _mapper.Map<ServiceGroups>(serviceGroupsResponse.Data)};
                }

                return new Result<ServiceGroups> {Succeeded = false, Messages = new List<string> {"No service groups found"}, Data = null};
            }
            catch (Exception e)
            {
                return ExceptionResult<ServiceGroups>.FromException(e);
            }
        }

        public async Task<IResult> RegisterCompanyServiceAsync(string companyId, string authorisationToken, ICollection<CompanyServicesEnum> companyServices,
            bool suppressEmails)
        {
            // The services are checked before the company id, so a call with both missing reports
            // the services error.
            ValidateCompanyServices(companyServices);
            ValidateCompanyId(companyId);
            authorisationToken = ValidateAuthorisationToken(authorisationToken);

            try
            {
                // Each domain value is matched to the client enum by upper-casing its name; a
                // member named Abc is looked up as ABC. Enum.Parse is case-sensitive here, so a
                // name with no upper-case match throws. That exception is caught below and
                // returned as a failed result.
                List<CompanyRegisterServicesRequest.ServicesEnum> services =
                    companyServices.Select(s => (CompanyRegisterServicesRequest.ServicesEnum) Enum.Parse(typeof(CompanyRegisterServicesRequest.ServicesEnum), s.ToString().ToUpperInvariant()))
                        .ToList();
                CompanyRegisterServicesRequest registerJson = new CompanyRegisterServicesRequest(suppressEmails, services);
                // The suppressEmails flag travels in the request body and applies to every service
                // registered in this call.
                await _coreApiClient.CoreCompaniesCompanyIdServicesPostAsyncWithHttpInfo(registerJson, authorisationToken, companyId);

                return new Result {Succeeded = true};
            }
            catch (Exception e)
            {
                return ExceptionResult.FromException(e);
            }
        }

        /// <summary>
        /// Only Name is enforced. Every other DTO field is passed to the create request as it is,
        /// including nulls.
        /// </summary>
        private static void ValidateRegisterCompanyDto(RegisterCompanyDto dto)
        {
            if (dto == null)
            {
                throw new ArgumentNullException(nameof(dto));
            }

            if (string.IsNullOrWhiteSpace(dto.Name))
            {
                throw new ArgumentException("Company name is required", nameof(dto.Name));
            }
        }

        private static void ValidateCompanyId(string companyId)
        {
            // Whitespace-only ids are rejected as well as null and empty ones.
            if (string.IsNullOrWhiteSpace(companyId))
            {
                throw new ArgumentException("Company ID is required", nameof(companyId));
            }
        }

        /// <summary>
        /// Just in case, this method ensures we have a valid Bearer token.
        /// </summary>
        private static string ValidateAuthorisationToken(string token)
        {
            if (string.IsNullOrWhiteSpace(token))
            {
                throw new ArgumentException("Authorisation token is required", nameof(token));
            }

            // The prefix test ignores case, so "bearer x" is returned unchanged and only a token
            // with no prefix gets "Bearer " added. A whitespace-only token has already been
            // rejected above.
            if (!token.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
            {
                return $"Bearer {token}";
            }

            return token;
        }

        private static void ValidateCompanyServices(ICollection<CompanyServicesEnum> services)
        {
            // An empty collection is rejected as well as null, so a registration call always names
            // at least one service.
            if (services == null || !services.Any())
            {
                throw new ArgumentException("Required service collection missing", nameof(services));
            }
        }

        private static CreateCompanyRequest CreateCompanyRequestFromDto(RegisterCompanyDto dto)
        {
            // The arguments are positional and most are strings, so their order must match the
            // generated constructor exactly. A swapped pair would compile and quietly send values
            // into the wrong fields.
            CreateCompanyRequest createCompanyRequest = new CreateCompanyRequest(
                dto.SuppressEmails,
                dto.Name,
                dto.AddressLine1,
                dto.AddressLine2,
                dto.AddressLine3,
                dto.AddressLine4,
                dto.AddressLine5,
                dto.Country,
                dto.Email,
                dto.Telephone,
                dto.Information,
                dto.AccountNumber,
                dto.SubscriptionNumber,
                dto.Postcode,
                dto.Paye,
                dto.CompanyId);
            return createCompanyRequest;
        }

        public async Task<IResult<List<HRUser>>> GetHRUsersAsync(string companyId, string authorisationToken)
        {
            // Unlike the other methods here, validation happens inside the try. A bad id or token
            // comes back as a failed result carrying the exception message instead of being
            // thrown.
            Result<List<HRUser>> result = new Result<List<HRUser>>();
            List<string> messages = new List<string>();

            try
            {
                ValidateCompanyId(companyId);

                authorisationToken = ValidateAuthorisationToken(authorisationToken);

                // A null token asks for the first page. The loop ends when a response carries no
                // NextToken, and a null response also ends it because the token is read through a
                // null-conditional.
                string nextToken = null;
                List<Person> people = new List<Person>();

                // Get all users
                do
                {
                    // Only the company, token and paging token are supplied. The other optional
                    // query parameters stay null.
                    EmployerPersonResponse personsResponse = await _coreApiClient.CoreCompaniesCompanyIdPersonsGetAsync(companyId, authorisationToken, null, null, nextToken, null, null);

                    if (personsResponse?.Items != null)
                    {
                        people.AddRange(personsResponse.Items);
                    }

                    nextToken = personsResponse?.NextToken;
                } while (nextToken != null);

                List<HRUser> users = new List<HRUser>();
                foreach (Person p in people)
                {
                    // Group memberships are fetched one person at a time, so a company with N
                    // people costs N extra sequential calls after the paging loop.
                    PersonGroupResponse personGroup = await _personGroupApiClient.CoreCompaniesCompanyIdPersonsPersonIdPersonGroupsGetAsync(companyId, p.Id, authorisationToken);
                    // Every listed person is marked as existing in the service. The two flags come
                    // from the person's groups: an entry with Application Cake and group name
                    // "manager" (any case) sets IsHRUser, and one with Application Payslips and
                    // the same name sets IsPayslipsUser. A missing Application falls back to the
                    // enum's default value, and a null group response leaves both flags false.
                    HRUser person = new HRUser
                    {
                        UUID = p.Id,
                        EmailAddress = p.Email,
                        Status = HRUserStatus.ExistsInService,
                        IsHRUser = personGroup != null && personGroup.Any(x => x.Application.GetValueOrDefault() == PersonGroup.ApplicationEnum.Cake && x.GroupName.Equals("manager", StringComparison.InvariantCultureIgnoreCase)),
                        IsPayslipsUser = personGroup != null && personGroup.Any(x => x.Application.GetValueOrDefault() == PersonGroup.ApplicationEnum.Payslips && x.GroupName.Equals("manager", StringComparison.InvariantCultureIgnoreCase))
                    };

                    users.Add(person);
                }

                result.Succeeded = true;
                result.Data = users;
            }
            catch (ApiException e)
            {
                result.Succeeded = false;
                messages.Add(e.Message);
            }
            catch (Exception e)
            {
                result.Succeeded = false;
                messages.Add(e.Message);
            }

            // Messages is assigned on every path, so callers get an empty list rather than null
            // when the call succeeds.
            result.Messages = messages;
            return result;
        }

        private static CreatePayslipsRequest GetPayslipCreateRequest(IList<OnlinePayslip> payslips, bool? suppressEmails = null, bool? suppressNotifications = null)
        {
            List<Payslip> payslipList = new List<Payslip>();

            // Payslips are mapped in list order. The resulting request carries the whole batch in
            // one body.
            foreach (OnlinePayslip onlinePayslip in payslips)
            {
                // Map the payslip into the ESS Model data structure
                Payslip payslip = EssClientExportDocumentMapping.GetEssPayslip(onlinePayslip);
                payslipList.Add(payslip);
            }

            // The constructor takes the email flag, the list, then the notification flag. Nulls
            // leave the service's defaults in force.
            CreatePayslipsRequest requestBody = new CreatePayslipsRequest(suppressEmails, payslipList, suppressNotifications);
            return requestBody;
        }

        private static UpdatePayslipRequest GetPayslipUpdateRequest(OnlinePayslip onlinePayslip, bool? suppressEmails = null, bool? suppressNotifications = null)
        {
            // Map the payslip into the ESS Model data structure
            Payslip payslip = EssClientExportDocumentMapping.GetEssPayslip(onlinePayslip);

            // The shared payslip mapping is reused, and its fields are copied positionally into
            // the update request. The three enum casts convert by underlying number, so the client
            // enums must keep matching numeric values. Both dates are formatted with a literal Z
            // after the value's own clock time; no conversion to UTC happens here.
            UpdatePayslipRequest requestBody = new UpdatePayslipRequest(suppressEmails, suppressNotifications, payslip.NITD, payslip.AddressLine1, payslip.AddressLine2, payslip.AddressLine3,
                payslip.AddressLine4, payslip.AddressLine5, payslip.AdminFee, payslip.Apc, payslip.Attachments, payslip.Avc, payslip.Comment, payslip.Deductions, payslip.Department,
                payslip.EarningsForNI, payslip.EarningsForNITD, payslip.EmployeeAPCTD, payslip.EmployerAPCTD, payslip.EmployerNI, payslip.EmployerNITD, payslip.EmployerPensionInc,
                payslip.EmployerPensionTD, payslip.Forename, payslip.GrossForTax, payslip.GrossForTaxTD, payslip.HolidayFundAccrued, payslip.HolidayFundCF, payslip.HolidayFundPaid,
                payslip.HolidayPay, payslip.HolidayRemainingTD, payslip.HolidayTakenTD, payslip.Loans, payslip.NationalInsurance, payslip.NiNumber,
                (UpdatePayslipRequest.PaymentMethodEnum?) payslip.PaymentMethod, (UpdatePayslipRequest.PaymentPeriodEnum?) payslip.PaymentPeriod, payslip.Payments, payslip.Pension, payslip.PensionInc,
                payslip.PensionIncTD, payslip.Postcode, payslip.PostgradLoan, payslip.Pp, payslip.ProcessDate?.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'Z'"),
                payslip.ProcessPeriod, payslip.PublishedDate?.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ss'Z'"), payslip.Ref, payslip.RndNetPay, payslip.RoundingCF,
                payslip.SalarySacrificeAmount, payslip.Sap, payslip.Smp, payslip.Spbp, payslip.Spp, payslip.Ssp, (UpdatePayslipRequest.StatusEnum?) payslip.Status, payslip.StudentLoan, payslip.Surname, payslip.TaxCode,
                payslip.TaxPaid, payslip.TaxPaidTD, payslip.TotalAttachmentCosts, payslip.TotalGross, payslip.TotalGrossTD);


            return requestBody;
        }

        /// <summary>
        /// Insert new payslips into ESS using the data passed, and whether to suppress email and notification on insertion.
        /// If successful, the return value will be a null
        /// If one or more payslips fail, a collection will be populated with the offending data
        /// </summary>
        /// <param name="payslips">The IOnlinePayslip conforming list of payslips</param>
        /// <param name="suppressEmail">Whether or not to suppress sending an email to the recipients about the new payslips</param>
        /// <param name="suppressNotification">Whether or not to suppress the notification showing to the recipients about the new payslips</param>
        /// <param name="companyId">The Id of the company the payslips belong to</param>
        /// <param name="authorisationToken">The auth Token</param>
        /// <returns>Null, if no payslips failed, otherwise a collection of bad payslips</returns>
        public async Task<IResult<IList<OnlinePayslip>>> InsertPayslipsAsync(string companyId, IList<OnlinePayslip> payslips, bool suppressEmail, bool suppressNotification, string authorisationToken)
        {
            // These checks throw to the caller before the result object exists.
            ValidateCompanyId(companyId);
            authorisationToken = ValidateAuthorisationToken(authorisationToken);
            // The result starts as failed and is set to succeeded only on a 201. Any other success
            // status therefore returns a failure with no messages.
            var result = new Result<IList<OnlinePayslip>> {Succeeded = false, Messages = new List<string>()};

            try
            {
                CreatePayslipsRequest requestBody = GetPayslipCreateRequest(payslips, suppressEmail, suppressNotification);

                // The whole batch body is logged before the post, even if the post then fails.
                await _payloadLogger.LogPayloadAsync(requestBody);

                // The inner catch handles only ApiException. Any other exception from the client
                // propagates through the await and is recorded by the outer catch.
                await Task.Run(() =>
                {
                    try
                    {
                        var response = _payslipsApiClient.PayslipsCompaniesCompanyIdPayslipsPostWithHttpInfo(requestBody, authorisationToken, companyId);
                        if (response.StatusCode == 201)
                        {
                            result.Succeeded = true;
                        }
                    }
                    catch (ApiException ex)
                    {
                        // On a conflict, HandleConflictException yields the ids the service
                        // rejected. Each payslip whose Id, converted by DataConditioning.ToGuid,
                        // is in that set is returned in Data, and Succeeded stays false. Null
                        // conflict data leaves Data null with no message.
                        if (ex.ErrorCode == 409) //Conflict
                        {
                            var conflictData = HandleServiceExceptions.HandleConflictException(ex);

                            if (conflictData != null)
                            {
                                var failedPayslips = payslips.Where(f => conflictData.Contains(DataConditioning.ToGuid(f.Id)));

                                result.Data = failedPayslips.ToList();
                            }
                        }
                        else
                        {
                            // The marshalled result replaces the local one, so the value returned
                            // is whatever ManageErrorCodes builds from the exception.
                            result = ManageErrorCodes.MarshalErrorsToResult(ex, result);
                        }
                    }
                });
            }
            catch (Exception e)
            {
                result.Succeeded = false;
                // Append returns a new sequence rather than changing the list, which is why the
                // result is assigned back to Messages.
                result.Messages = result.Messages.Append(e.Message);
            }

            return result;
        }

        /// <summary>
        /// Update payslips in ESS using the data passed.
        /// If one or more payslips cannot be found, a collection will be populated with the offending data
        /// </summary>
        /// <param name="payslips">The IOnlinePayslip conforming list of payslips</param>
        /// <param name="suppressEmail">Not applied to the update</param>
        /// <param name="companyId">The Id of the company the payslips belong to</param>
        /// <param name="authorisationToken">The auth Token</param>
        /// <returns>An empty collection, if no payslips were missing, otherwise a collection of the payslips not found</returns>
        public async Task<IResult<IList<OnlinePayslip>>> UpdatePayslipsAsync(string companyId, IList<OnlinePayslip> payslips, bool suppressEmail, string authorisationToken)
        {
            // The result starts as succeeded with an empty Data list. The company id and token are
            // not checked, and the token is passed on without the Bearer prefix step the other
            // methods apply.
            var result = new Result<IList<OnlinePayslip>> {Succeeded = true, Data = new List<OnlinePayslip>(), Messages = new List<string>()};

            try
            {
                // One PATCH is sent per payslip, strictly in sequence. A non-API exception jumps
                // to the outer catch and leaves later payslips unsent.
                foreach (OnlinePayslip payslip in payslips)
                {
                    // The update request is built with no suppress flags, so both are null and the
                    // suppressEmail argument has no effect.
                    UpdatePayslipRequest requestBody = GetPayslipUpdateRequest(payslip);

                    await _payloadLogger.LogPayloadAsync(requestBody);

                    await Task.Run(() =>
                    {
                        try
                        {
                            // The payslip id, converted to a Guid string, comes before the
                            // employment id here; the employment id is formatted with the D
                            // specifier. The P60 patch below takes these two ids in the opposite
                            // order.
                            var response = _payslipsApiClient.PayslipsCompaniesCompanyIdEmploymentsEmploymentIdPayslipsPayslipIdPatchWithHttpInfo(requestBody, authorisationToken, companyId,
                                DataConditioning.ToGuid(payslip.Id), $"{payslip.EmploymentId:D}");
                            // The status code is read and discarded, so any response that does not
                            // throw counts as an updated payslip.
                            _ = response.StatusCode;
                        }
                        catch (ApiException ex)
                        {
                            // One failed payslip marks the whole batch as failed, but the loop
                            // carries on with the remaining payslips.
                            result.Succeeded = false;

                            if (ex.ErrorCode == 404)
                            {
                                // A 404 means the service has no such payslip. It is collected in
                                // Data so the caller can tell which payslips were not found.
                                result.Data.Add(payslip);
                            }
                            else
                            {
                                result = ManageErrorCodes.MarshalErrorsToResult(ex, result);
                            }
                        }
                    });
                }
            }
            catch (Exception e)
            {
                result.Succeeded = false;
                result.Messages = result.Messages.Append(e.Message);
            }

            return result;
        }


        /// <summary>
        /// Get the payslip settings from the present company / payroll
        /// </summary>
        /// <param name="companyId">The companyId</param>
        /// <param name="authorisationToken">The authToken</param>
        /// <returns>The settings required to set the online payslip behaviours</returns>
        public async Task<IResult<PayslipSettings>> GetPayslipSettingsAsync(string companyId, string authorisationToken)
        {
            ValidateCompanyId(companyId);
            authorisationToken = ValidateAuthorisationToken(authorisationToken);
            var result = new Result<PayslipSettings> {Succeeded = false, Messages = new List<string>()};

            try
            {
                // The settings are fetched through the PayslipsAPI_Extended helper, which takes
                // the client, company, token and a fixed type string.
                ApiResponse<PayslipSetting> payslipSettings = await PayslipsAPI_Extended.GetPayslipSettingsAsync(_payslipsApiClient, companyId, authorisationToken, "PayslipSetting");

                // A null response or body leaves the result failed with an empty message list,
                // telling "no settings" apart from an API error.
                if (payslipSettings?.Data != null)
                {
                    result.Succeeded = true;
                    // The id is formatted with D and lower-cased, and a null id gives a null
                    // PayslipSettingId. This id is what UpdatePayslipSettingsAsync later sends as
                    // the settings path segment.
                    result.Data = new PayslipSettings {PayslipSettingId = payslipSettings.Data.Id?.ToString("D").ToLowerInvariant(), PayslipNotifications = payslipSettings.Data.PayslipNotifications, ShowHolidays = payslipSettings.Data.ShowHolidays};
                }
                else
                {
                    result.Succeeded = false;
                }
            }
            catch (ApiException e)
            {
                result = ManageErrorCodes.MarshalErrorsToResult(e, result);
            }
            catch (Exception e)
            {
                result.Succeeded = false;
                result.Messages = result.Messages.Append(e.Message);
            }

            return result;
        }

        public async Task<IResult<PayslipSettings>> UpdatePayslipSettingsAsync(string companyId, PayslipSettings settings, string authorisationToken)
        {
            // No validation is done here. A null settings object throws inside the try and comes
            // back as a failed result with its message.
            var result = new Result<PayslipSettings> {Succeeded = false, Messages = new List<string>()};
            try
            {
                // The request constructor takes ShowHolidays first and then PayslipNotifications.
                // PayslipSettingId is used only to address the resource.
                UpdatePayslipsSettingsRequest settingsUpdate = new UpdatePayslipsSettingsRequest(settings.ShowHolidays, settings.PayslipNotifications);
                await _payslipsApiClient.PayslipsCompaniesCompanyIdSettingsPayslipsSettingsIdPatchAsyncWithHttpInfo(settingsUpdate, authorisationToken, companyId, settings.PayslipSettingId);

                result.Succeeded = true;
            }
            catch (ApiException e)
            {
                result = ManageErrorCodes.MarshalErrorsToResult(e, result);
            }
            catch (Exception e)
            {
                result.Succeeded = false;
                result.Messages = result.Messages.Append(e.Message);
            }

            return result;
        }

        public async Task<IResult<string>> CreateHRUserAsync(string companyId, string authorisationToken, string emailAddress)
        {
            ValidateCompanyId(companyId);

            authorisationToken = ValidateAuthorisationToken(authorisationToken);

            try
            {
                // The email address is not checked here and is passed straight to the create
                // request.
                CreatePersonRequest createPersonJson = new CreatePersonRequest(emailAddress);
                var createPersonResponse = await _coreApiClient.CoreCompaniesCompanyIdPersonsPostAsync(createPersonJson, authorisationToken, companyId);
                Result<string> result = new Result<string> {Succeeded = true};
                // A null response still counts as success, with Data left null, so callers cannot
                // assume an id comes back.
                if (createPersonResponse != null)
                {
                    result.Data = createPersonResponse?.Id;
                }

                return result;
            }
            catch (Exception e)
            {
                return ExceptionResult<string>.FromException(e);
            }
        }

        public async Task<IResult> DeleteHRUserAsync(string companyId, string authorisationToken, string personId)
        {
            try
            {
                // This client method takes the company id, the person id and then the token,
                // unlike most calls here where the token comes first. The token is sent as given,
                // without normalisation.
                await _coreApiClient.CoreCompaniesCompanyIdPersonsPersonIdDeleteAsync(companyId, personId, authorisationToken);
                return new Result {Succeeded = true};
            }
            catch (Exception e)
            {
                return ExceptionResult.FromException(e);
            }
        }

        public async Task<IResult> CreateHRAssociationAsync(string companyId, string authorisationToken, string groupId, string personId, bool suppressEmail)
        {
            try
            {
                // The suppressEmail flag goes in the body and the group id names the group to
                // join. The person is addressed through the route.
                AddPersonGroupRequest groupRequest = new AddPersonGroupRequest(suppressEmail, groupId);
                await _personGroupApiClient.CoreCompaniesCompanyIdPersonsPersonIdPersonGroupsPostAsync(groupRequest, authorisationToken, companyId, personId);
                return new Result {Succeeded = true};
            }
            catch (Exception e)
            {
                return ExceptionResult.FromException(e);
            }
        }

        public async Task<IResult> DeleteHRAssociationAsync(string companyId, string authorisationToken, string groupId, string personId)
        {
            try
            {
                // Removal is sent as a PATCH on the person's group membership. Any non-throwing
                // completion is reported as success.
                await _personGroupApiClient.CoreCompaniesCompanyIdPersonsPersonIdPersonGroupsGroupIdPatchAsync(companyId, personId, groupId, authorisationToken);
                return new Result {Succeeded = true};
            }
            catch (Exception e)
            {
                return ExceptionResult.FromException(e);
            }
        }

        public async Task<IResult<CompanyServiceDetailsDto>> GetCompanyDetailsAsync(string companyId, string authorisationToken)
        {
            try
            {
                // A response with a null body throws when its fields are read below. That throw is
                // caught and returned as a failed result.
                var getCompanyResponse = await _coreApiClient.CoreCompaniesCompanyIdGetAsyncWithHttpInfo(companyId, authorisationToken);
                // Only the name, address, country, contact and PAYE fields are copied. CompanyId
                // and the other DTO fields stay at their defaults.
                return new Result<CompanyServiceDetailsDto>
                {
                    Succeeded = true,
                    Data = new CompanyServiceDetailsDto()
                    {
                        AddressLine1 = getCompanyResponse.Data.AddressLine1,
                        AddressLine2 = getCompanyResponse.Data.AddressLine2,
                        AddressLine3 = getCompanyResponse.Data.AddressLine3,
                        AddressLine4 = getCompanyResponse.Data.AddressLine4,
                        AddressLine5 = getCompanyResponse.Data.AddressLine5,
                        Country = getCompanyResponse.Data.Country,
                        Email = getCompanyResponse.Data.Email,
                        Name = getCompanyResponse.Data.Name,
                        Paye = getCompanyResponse.Data.Paye,
                        Postcode = getCompanyResponse.Data.Postcode,
                        Telephone = getCompanyResponse.Data.Telephone
                    }
                };
            }
            catch (Exception e)
            {
                return ExceptionResult<CompanyServiceDetailsDto>.FromException(e);
            }
        }

        public async Task<IResult> UpdateCompanyDetailsAsync(CompanyServiceDetailsDto companyServiceDetails, string authorisationToken)
        {
            try
            {
                // The twelve constructor arguments are all null, and the initializer then sets
                // eleven properties. Any request property not named in the initializer keeps the
                // null passed to the constructor.
                UpdateCompanyRequest updateRequest = new UpdateCompanyRequest(null, null, null, null, null, null, null, null, null, null, null, null)
                {
                    Name = companyServiceDetails.Name,
                    AddressLine1 = companyServiceDetails.AddressLine1,
                    AddressLine2 = companyServiceDetails.AddressLine2,
                    AddressLine3 = companyServiceDetails.AddressLine3,
                    AddressLine4 = companyServiceDetails.AddressLine4,
                    AddressLine5 = companyServiceDetails.AddressLine5,
                    Country = companyServiceDetails.Country,
                    Email = companyServiceDetails.Email,
                    Telephone = companyServiceDetails.Telephone,
                    Postcode = companyServiceDetails.Postcode,
                    Paye = companyServiceDetails.Paye,
                };
                // The company is addressed by the DTO's CompanyId. A null DTO throws while the
                // request is being built and comes back as a failed result.
                await _coreApiClient.CoreCompaniesCompanyIdPatchAsyncWithHttpInfo(updateRequest, authorisationToken, companyServiceDetails.CompanyId);
                return new Result
                {
                    Succeeded = true
                };
            }
            catch (Exception e)
            {
                return ExceptionResult.FromException(e);
            }
        }

        public async Task<IResult<SubscriptionDetailsDto>> GetCompanySubscriptionAsync(string companyId, string authorisationToken)
        {
            try
            {
                // The null-conditional reads mean a missing body still gives a successful result,
                // with both DTO fields null.
                var getSubscriptionResponse = await _subscriptionApi.CoreCompaniesCompanyIdSubscriptionGetAsyncWithHttpInfo(companyId, authorisationToken);
                return new Result<SubscriptionDetailsDto>
                {
                    Succeeded = true,
                    Data = new SubscriptionDetailsDto
                    {
                        AccountNumber = getSubscriptionResponse?.Data?.AccountNumber,
                        Serial = getSubscriptionResponse?.Data?.SubscriptionNumber
                    }
                };
            }
            catch (Exception e)
            {
                return ExceptionResult<SubscriptionDetailsDto>.FromException(e);
            }
        }

        public async Task<IResult> UpdateCompanySubscriptionAsync(string serial, string accountNumber, string companyId, string authorisationToken)
        {
            try
            {
                // The serial argument is sent as SubscriptionNumber, mirroring the read above,
                // which maps SubscriptionNumber back to Serial.
                UpdateSubscriptionRequest updateSubscriptionRequest = new UpdateSubscriptionRequest(null, null)
                {
                    AccountNumber = accountNumber,
                    SubscriptionNumber = serial
                };
                await _subscriptionApi.CoreCompaniesCompanyIdSubscriptionPatchAsyncWithHttpInfo(updateSubscriptionRequest, authorisationToken, companyId);
                return new Result
                {
                    Succeeded = true
                };
            }
            catch (Exception e)
            {
                return ExceptionResult.FromException(e);
            }
        }

        public async Task<IResult<IList<OnlineP60>>> GetRemoteP60sAsync(string companyId, string authorisationToken)
        {
            ValidateCompanyId(companyId);
            authorisationToken = ValidateAuthorisationToken(authorisationToken);

            try
            {
                // The paging helper returns its own failure for a non-200 page. Exceptions thrown
                // while paging are handled by the two catches below.
                return await GetPagedP60s(companyId, authorisationToken);
            }
            catch (ApiException ex)
            {
                var failure = ManageErrorCodes.MarshalErrorsToResult(ex, new Result<IList<OnlineP60>>());
                return failure;
            }
            catch (Exception e)
            {
                // A non-API exception yields a failed result carrying an empty list rather than
                // null Data.
                return Result.Fail<List<OnlineP60>>(e, new List<OnlineP60>());
            }
        }

        private async Task<IResult<IList<OnlineP60>>> GetPagedP60s(string companyId, string authorisationToken)
        {
            // Processing multiple pages
            string nextToken = null;
            List<OnlineP60> remoteP60s = new List<OnlineP60>();
            // Unlike the people loop, this one stops on an empty token as well as a null one.
            do
            {
                var listP60Response = await Task.Run(() => _p60sApiClient.P60sCompaniesCompanyIdP60sGetWithHttpInfo(companyId, authorisationToken, null, null, nextToken, null, null));
                // A non-200 page stops the loop and discards the pages already gathered. For
                // example, a 204 gives the message "Failed to retrieve P60s: 204 - NoContent" with
                // null Data.
                if (listP60Response.StatusCode == 200)
                {
                    nextToken = listP60Response.Data?.NextToken;
                    // Each page's items are mapped to OnlineP60 with AutoMapper and added in page
                    // order.
                    remoteP60s.AddRange(_mapper.Map<List<OnlineP60>>(listP60Response.Data.Items));
                }
                else
                {
                    return Result.Fail<IList<OnlineP60>>(new[] { $"Failed to retrieve P60s: {listP60Response.StatusCode} - {Enum.GetName(typeof(HttpStatusCode), listP60Response.StatusCode)}" }, null);
                }
            } while (!string.IsNullOrEmpty(nextToken));

            return Result.Success(remoteP60s);
        }

        public async Task<IResult<IList<OnlineP60>>> InsertP60sAsync(string companyId, IList<OnlineP60> p60s, bool suppressEmail, bool suppressNotification, string authorisationToken)
        {
            ValidateCompanyId(companyId);
            authorisationToken = ValidateAuthorisationToken(authorisationToken);
            // The result is only reassigned on a 201, on an error, or on a conflict that has
            // readable conflict data. Any other outcome returns a failed result with no message.
            IResult<IList<OnlineP60>> result = new Result<IList<OnlineP60>> {Succeeded = false, Messages = new List<string>()};

            try
            {
                // The whole list goes in one request body. The payload is logged before the post
                // is tried.
                CompanyIdP60sBody requestBody = GetP60CreateRequest(p60s, suppressEmail, suppressNotification);

                await _payloadLogger.LogPayloadAsync(requestBody);

                await Task.Run(() =>
                {
                    try
                    {
                        var response = _p60sApiClient.P60sCompaniesCompanyIdP60sPostWithHttpInfo(requestBody, authorisationToken, companyId);
                        if (response.StatusCode == 201)
                        {
                            // On success the input list itself is returned as Data.
                            result = Result.Success(p60s);
                        }
                    }
                    catch (ApiException ex)
                    {
                        if (ex.ErrorCode == 409) //Conflict
                        {
                            // As with payslips, the conflicting ids are matched against each P60's
                            // Id after conversion by DataConditioning.ToGuid. Only those P60s are
                            // returned, with the message "Conflict".
                            var conflictData = HandleServiceExceptions.HandleConflictException(ex);

                            if (conflictData != null)
                            {
                                IEnumerable<OnlineP60> failedP60s = p60s.Where(f => conflictData.Contains(DataConditioning.ToGuid(f.Id)));
                                result = Result.Fail(new[] { "Conflict" }, failedP60s.ToList());
                            }
                        }
                        else
                        {
                            // Any other API error fails the whole batch and returns every P60 that
                            // was sent as Data.
                            result = Result.Fail(ex, p60s);
                        }
                    }
                });
            }
            catch (Exception e)
            {
                result = Result.Fail(e, p60s);
            }

            return result;
        }

        public async Task<IResult<IList<OnlineP60>>> UpdateP60sAsync(string companyId, IList<OnlineP60> p60s, bool suppressEmail, string authorisationToken)
        {
            // The result starts failed with an empty Data list, and the id and token are not
            // checked. Succeeded becomes true once any P60 returns 204. Later 404s only add to
            // Data and do not reset it.
            var result = new Result<IList<OnlineP60>> {Succeeded = false, Data = new List<OnlineP60>(), Messages = new List<string>()};

            try
            {
                foreach (OnlineP60 p60 in p60s)
                {
                    // Here the email flag is passed through and notifications are explicitly
                    // suppressed-off with false, unlike the payslip update, which sends neither
                    // flag.
                    UpdateP60Request requestBody = GetP60UpdateRequest(p60, suppressEmail, false);

                    await _payloadLogger.LogPayloadAsync(requestBody);

                    await Task.Run(() =>
                    {
                        try
                        {
                            // The employment id, formatted with D, comes before the converted P60
                            // id, which is the reverse of the payslip patch argument order.
                            var response = _p60sApiClient.P60sCompaniesCompanyIdEmploymentsEmploymentIdP60sP60IdPatchWithHttpInfo(requestBody, authorisationToken, companyId,
                                $"{p60.EmploymentId:D}", DataConditioning.ToGuid(p60.Id));

                            if (response.StatusCode == 204)
                            {
                                result.Succeeded = true;
                            }
                        }
                        catch (ApiException ex)
                        {
                            // A missing P60 is collected in Data so the caller can tell which ones
                            // the service did not have.
                            if (ex.ErrorCode == 404)
                            {
                                result.Data.Add(p60);
                            }
                            else
                            {
                                // Other API errors are recorded through ToFailure with the
                                // exception message, and the loop carries on with the next P60.
                                result.ToFailure(ex.Message);
                            }
                        }
                    });
                }
            }
            catch (Exception e)
            {
                // A non-API exception ends the loop, so later P60s are not sent.
                result.ToFailure(e.Message);
            }

            return result;
        }

        private static CompanyIdP60sBody GetP60CreateRequest(IList<OnlineP60> p60s, bool? suppressEmails = null, bool? suppressNotifications = null)
        {
            List<CreateP60Request> p60List = new List<CreateP60Request>();

            // Each P60 is mapped with the same create mapping that the update path reuses, and
            // input order is kept.
            foreach (OnlineP60 onlineP60 in p60s)
            {
                // Map the P60 into the ESS Model data structure
                CreateP60Request p60Request = EssClientExportDocumentMapping.GetEssP60(onlineP60);
                p60List.Add(p60Request);
            }

            // The body is built from the email flag and the list only.
            CompanyIdP60sBody requestBody = new CompanyIdP60sBody(suppressEmails, p60List);
            return requestBody;
        }

        private static UpdateP60Request GetP60UpdateRequest(OnlineP60 onlineP60, bool? suppressEmails = null, bool? suppressNotifications = null)
        {
            // Map the P60 into the ESS Model data structure
            CreateP60Request p60 = EssClientExportDocumentMapping.GetEssP60(onlineP60);

            // The create model's fields are copied positionally into the update request, so the
            // order must match the generated constructor. Status is cast by underlying number to a
            // non-nullable enum, so the two enums must share numeric values.
            UpdateP60Request requestBody = new UpdateP60Request(suppressEmails, suppressNotifications, p60.Adoption, p60.Bereavement, p60.Neonatal, p60.CompanyCountry, p60.CompanyLine1,
                p60.CompanyLine2, p60.CompanyLine3, p60.CompanyLine4, p60.CompanyLine5, p60.CompanyName, p60.CompanyPAYE, p60.CompanyPostcode, p60.CurrentEmploymentPay,
                p60.CurrentEmploymentTaxDeducted, p60.EmployeeForenames, p60.EmployeeSurname, p60.EmploymentCountry, p60.EmploymentLine1, p60.EmploymentLine2, p60.EmploymentLine3,
                p60.EmploymentLine4, p60.EmploymentLine5, p60.EmploymentPAYE, p60.EmploymentPostcode, p60.FinalTaxCode, p60.Maternity, p60.NiContributions, p60.NiNumber, p60.Paternity,
                p60.PayrollNumber, p60.PostgradLoanDeductions, p60.PreviousEmploymentPay, p60.PreviousEmploymentTaxDeducted, p60.PublishedOn, p60.SharedParental,
                (UpdateP60Request.StatusEnum) p60.Status, p60.StudentLoanDeductions, p60.TotalForYearEmploymentPay, p60.TotalForYearEmploymentTaxDeducted);

            return requestBody;
        }

        public async Task<IResult<IList<TaxYear>>> GetTaxYearsAsync(string authorisationToken)
        {
            authorisationToken = ValidateAuthorisationToken(authorisationToken);
            // Every path inside the lambda assigns the result. The outer catch covers the rest, so
            // null is not returned unless an exception escapes both.
            IResult<IList<TaxYear>> result = null;
            List<TaxYear> taxYears = new List<TaxYear>();

            try
            {
                await Task.Run(() =>
                {
                    try
                    {
                        var taxYearsResponse = _taxYearsApi.CoreTaxYearsGetWithHttpInfo(authorisationToken);
                        // A 200 with a null body is treated like a bad status and returns a
                        // failure with the status code in the message.
                        if (taxYearsResponse.StatusCode == 200 && taxYearsResponse.Data != null)
                        {
                            foreach (ESSClient.Model.TaxYear taxYear in taxYearsResponse.Data)
                            {
                                // The first four characters of the label are taken as the start
                                // year, so a label beginning with the digits N gives a tax year
                                // from N to N+1. A label shorter than four characters throws,
                                // which the outer catch turns into a failure carrying the years
                                // parsed so far.
                                var splitTaxYear = taxYear._TaxYear.Substring(0, 4);

                                // Labels whose first four characters are not a number are skipped
                                // without any message.
                                if (ushort.TryParse(splitTaxYear, out ushort firstYear))
                                {
                                    taxYears.Add(new TaxYear(taxYear.Id, firstYear, firstYear + 1));
                                }
                            }

                            result = Result.Success(taxYears);
                        }
                        else
                        {
                            result = Result.Fail(new[] { string.Format("Failed to retrieve tax years. Status code: {0}", taxYearsResponse.StatusCode) }, taxYears);
                        }
                    }
                    catch (ApiException ex)
                    {
                        // API errors are marshalled into a fresh result, so any tax years already
                        // parsed are not returned.
                        result = ManageErrorCodes.MarshalErrorsToResult(ex, new Result<IList<TaxYear>>());
                    }
                });
            }
            catch (Exception e)
            {
                // Non-API exceptions, including a label that is too short, return a failure whose
                // Data holds the tax years parsed before the error.
                result = Result.Fail(e, taxYears);
            }

            return result;
        }
    }
}
