/*
 * Registers the locally stored company with a remote bridge service, then records the service
 * identifiers that come back. Handle validates the request and reads the first stored company
 * registration row. It builds a registration DTO from that row, the session's account data and
 * licensing lookups, and sends it with the caller's token. When the call succeeds with data, the
 * returned ids replace any stored ones for the same user, and only after that is the company's HR
 * setup status set to complete. Progress is reported in three steps, and exceptions thrown after
 * validation are logged and turned into a failed response rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Interfaces;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.ConnectedBridge;
using QuaviTia.Payroll.Domain.Core.Model;
using Microsoft.EntityFrameworkCore;
using QuaviTia.Services.Licencing.Interfaces;
using ProductInstance = QuaviTia.Payroll.Employees.HR.Domain.ProductInstance;
using ProductLicence = QuaviTia.Payroll.Employees.HR.Domain.ProductLicence;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class StartCompanyRegistrationHandler : IRequestHandler<StartCompanyRegistrationRequest, StartCompanyRegistrationResponse>
    {
        private readonly IConnectedBridgeClientApi _connectedBridgeClientApi;
        /// <summary>
        /// Read twice, once to build the DTO and once to update the status, and both times only the
        /// first row is taken, so the handler works as if there is a single company row.
        /// </summary>
        private readonly ICompanyRegistrationDetailsRepository _companyDetails;
        private readonly ISessionSettings _sessionSettings;
        private readonly ILogger _logger;
        private readonly ILicencingService _licencingService;
        /// <summary>
        /// Holds ServiceIds rows matched by user id; each successful registration replaces the rows
        /// for the returned user.
        /// </summary>
        private readonly IServiceIdsRepository _serviceIdsRepository;

        /// <summary>
        /// All six dependencies are required; a null one fails construction with
        /// ArgumentNullException.
        /// </summary>
        public StartCompanyRegistrationHandler(
            IConnectedBridgeClientApi connectedBridgeClientApi,
            ICompanyRegistrationDetailsRepository companyDetails,
            ISessionSettings sessionSettings,
            ILogger logger,
            ILicencingService licencingService,
            IServiceIdsRepository serviceIdsRepository)
        {
            _connectedBridgeClientApi = connectedBridgeClientApi ?? throw new ArgumentNullException(nameof(connectedBridgeClientApi));
            _companyDetails = companyDetails ?? throw new ArgumentNullException(nameof(companyDetails));
            _sessionSettings = sessionSettings ?? throw new ArgumentNullException(nameof(sessionSettings));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _licencingService = licencingService ?? throw new ArgumentNullException(nameof(licencingService));
            _serviceIdsRepository = serviceIdsRepository ?? throw new ArgumentNullException(nameof(serviceIdsRepository));
        }

        public async Task<StartCompanyRegistrationResponse> Handle(StartCompanyRegistrationRequest request, CancellationToken cancellationToken)
        {
            var response = new StartCompanyRegistrationResponse();

            // A failed check returns at once, before any progress is reported; ValidateRequest has
            // already marked the response failed with its message.
            if (!ValidateRequest(request, response))
                return response;

            try
            {
                // The tuple is (total steps, current step, message); nothing is reported when the
                // caller passes no progress sink.
                request.Progress?.Report((3, 1, "Step 1 of 3: Retrieving company details..."));

                // With no stored row this is null, and CreateRegisterCompanyDto throws on its
                // first property read; the catch below turns that into a failed response carrying
                // the exception message.
                var companyRegistrationDetails = await GetCompanyRegistrationDetailsAsync(cancellationToken);
                var registerCompanyDto = CreateRegisterCompanyDto(request, companyRegistrationDetails);

                request.Progress?.Report((3, 2, "Step 2 of 3: Registering company..."));

                var registerCompanyResult = await RegisterCompanyAsync(registerCompanyDto, request.AuthenticationToken);
                // A call that reports success but returns no data still counts as a failure, so
                // StoreProvisionAccount is only reached with non-null data.
                if (!registerCompanyResult.Succeeded || registerCompanyResult.Data == null)
                {
                    return HandleFailedResult(response, registerCompanyResult, "Failed to register company");
                }

                request.Progress?.Report((3, 3, "Step 3 of 3: Finalising company registration..."));

                var storeResult = await StoreProvisionAccount(registerCompanyResult?.Data);
                // Overall success follows the store step, and its messages, such as the
                // missing-data message, are passed through; the ?. skips adding them when the
                // response has no message list.
                response.Succeeded = storeResult.Succeeded;
                response.Messages?.AddRange(storeResult.Messages);

                if (response.Succeeded)
                {
                    // The status is only marked complete after the ids were stored, so a failed
                    // store leaves the company's setup status unchanged.
                    var updateResult = await UpdateCompanyRegistrationStatusAsync(cancellationToken);
                    if (!updateResult)
                    {
                        response.Succeeded = false;
                        response.Messages?.Add("Failed to update company registration status");
                    }
                }
            }
            catch (Exception ex)
            {
                // The full exception is logged, but the caller only receives its Message text.
                _logger.LogError(ex, "An error occurred while handling the company registration.");
                response.Succeeded = false;
                response.Messages?.Add(ex.Message);
            }

            return response;
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, so only one message is reported;
        /// FirstName is not checked and may be null or empty.
        /// </summary>
        private bool ValidateRequest(StartCompanyRegistrationRequest request, StartCompanyRegistrationResponse response)
        {
            if (request == null)
            {
                _logger.LogError("StartCompanyRegistrationHandler: Request must not be null.");
                // A null request is logged as an error, while missing fields below are logged as
                // warnings.
                response.Fail("Request must not be null.");
                return false;
            }
            // IsNullOrWhiteSpace rejects null, "" and "   " alike.
            if (string.IsNullOrWhiteSpace(request.CompanyId))
            {
                _logger.LogWarning("StartCompanyRegistrationHandler: CompanyId must not be null or empty.");
                response.Fail("CompanyId must not be null or empty.");
                return false;
            }
            if (string.IsNullOrWhiteSpace(request.AuthenticationToken))
            {
                _logger.LogWarning("StartCompanyRegistrationHandler: AuthenticationToken must not be null or empty.");
                response.Fail("AuthenticationToken must not be null or empty.");
                return false;
            }
            if (string.IsNullOrWhiteSpace(request.Email))
            {
                _logger.LogWarning("StartCompanyRegistrationHandler: Email must not be null or empty.");
                response.Fail("Email must not be null or empty.");
                return false;
            }
            if (string.IsNullOrWhiteSpace(request.LastName))
            {
                _logger.LogWarning("StartCompanyRegistrationHandler: LastName must not be null or empty.");
                response.Fail("LastName must not be null or empty.");
                return false;
            }

            return true;
        }

        private async Task<CompanyRegistrationDetails> GetCompanyRegistrationDetailsAsync(CancellationToken cancellationToken)
        {
            // FirstOrDefaultAsync returns null when there are no rows; there is no ordering, so
            // with several rows the store decides which one is returned.
            return await _companyDetails.GetAll().FirstOrDefaultAsync(cancellationToken);
        }

        private RegisterCompanyDto CreateRegisterCompanyDto(StartCompanyRegistrationRequest request,
            CompanyRegistrationDetails companyRegistrationDetails)
        {
            // The request's CompanyId is only validated; the CompanyId sent here comes from the
            // session settings, upper-cased, and stays null when the session has none.
            var registerCompanyDto = new RegisterCompanyDto
            {
                SuppressEmails = request.SuppressEmails,
                Email = companyRegistrationDetails.Email,
                Name = companyRegistrationDetails.Name,
                AddressLine1 = companyRegistrationDetails.Line1,
                AddressLine2 = companyRegistrationDetails.Line2,
                AddressLine3 = companyRegistrationDetails.Line3,
                AddressLine4 = companyRegistrationDetails.Line4,
                AddressLine5 = companyRegistrationDetails.Line5,
                Telephone = companyRegistrationDetails.Telephone,
                Postcode = companyRegistrationDetails.Postcode,
                AccountNumber = _sessionSettings.AccountInfo.AccountNumber,
                SubscriptionNumber = _sessionSettings.AccountInfo.SerialNumber,
                Country = "GB",
                CompanyId = _sessionSettings.CompanyId?.ToUpperInvariant(),
                Paye = companyRegistrationDetails.Paye,
            };

            // The nested parts (BusinessInfo, AccountInfo, License, UserInfo, ProductSubscription,
            // ProductLicenseInfo, ServiceFabric) are written without being created here, so
            // ProvisionAccountDto must create them or these lines throw NullReferenceException.
            registerCompanyDto.ProvisionAccount = new ProvisionAccountDto();
            registerCompanyDto.ProvisionAccount.BusinessInfo.Name =  MappingHelper.MapCompanyName(companyRegistrationDetails.Name, companyRegistrationDetails.Uuid);
            // The "D" format gives the 36-character hyphenated form, for example
            // "0f8fad5b-d9cb-469f-a165-70867728950e", and lower-casing keeps the id stable
            // whatever casing the formatter produces.
            registerCompanyDto.ProvisionAccount.BusinessInfo.ExternalId = companyRegistrationDetails.Uuid.ToString("D").ToLowerInvariant();
            registerCompanyDto.ProvisionAccount.BusinessInfo.ExternalSource = "Sage50UKPayroll";
            registerCompanyDto.ProvisionAccount.BusinessInfo.Telephone = companyRegistrationDetails.Telephone;
            registerCompanyDto.ProvisionAccount.BusinessInfo.RegisteredLocation = "GB";
            registerCompanyDto.ProvisionAccount.BusinessInfo.RegisteredCountry = "GB";
            registerCompanyDto.ProvisionAccount.BusinessInfo.AddressType = "main";
            registerCompanyDto.ProvisionAccount.BusinessInfo.Line1 = companyRegistrationDetails.Line1;
            registerCompanyDto.ProvisionAccount.BusinessInfo.Line2 = companyRegistrationDetails.Line2;
            registerCompanyDto.ProvisionAccount.BusinessInfo.PostCode = companyRegistrationDetails.Postcode;
            registerCompanyDto.ProvisionAccount.BusinessInfo.Country = "United Kingdom";
            // District and office reference are joined with a slash, so "123" and "AB456" give
            // "123/AB456"; a null part concatenates as empty, giving "123/".
            registerCompanyDto.ProvisionAccount.BusinessInfo.TaxNumber =
                companyRegistrationDetails.TaxDistrict + "/" + companyRegistrationDetails.TaxOfficeRef;
            registerCompanyDto.ProvisionAccount.AccountInfo.ExternalId = _sessionSettings.AccountInfo.AccountNumber;
            registerCompanyDto.ProvisionAccount.AccountInfo.ExternalSource = "intouch";
            registerCompanyDto.ProvisionAccount.License.Application = "quavitiai.50.payroll";
            registerCompanyDto.ProvisionAccount.License.Version = request.PayrollVersion;
            registerCompanyDto.ProvisionAccount.License.Provider = "sls.uk";
            // The doubled braces produce literal JSON braces, and the values are inserted as they
            // are, so account 1234 and serial 5678 give
            // {"accountNumber":"1234","serialNumber":"5678"}.
            registerCompanyDto.ProvisionAccount.License.LicenceData =
                $"{{\"accountNumber\":\"{_sessionSettings.AccountInfo.AccountNumber}\",\"serialNumber\":\"{_sessionSettings.AccountInfo.SerialNumber}\"}}";
            registerCompanyDto.ProvisionAccount.UserInfo.Email = request.Email;
            registerCompanyDto.ProvisionAccount.UserInfo.FirstName = request.FirstName;
            registerCompanyDto.ProvisionAccount.UserInfo.LastName = request.LastName;
            registerCompanyDto.ProvisionAccount.UserInfo.Locale = "en-GB";
            registerCompanyDto.ProvisionAccount.ProductSubscription.ManagingAccountId = _sessionSettings.AccountInfo.AccountNumber;
            // The account and serial numbers are joined with a hyphen, so 1234 and 5678 give
            // "1234-5678".
            registerCompanyDto.ProvisionAccount.ProductSubscription.SubscriptionId = _sessionSettings.AccountInfo.AccountNumber + "-" + _sessionSettings.AccountInfo.SerialNumber;
            registerCompanyDto.ProvisionAccount.ProductSubscription.Origin = "intouch";
            registerCompanyDto.ProvisionAccount.ProductSubscription.BackOfficeSource = "intouch";
            registerCompanyDto.ProvisionAccount.ProductSubscription.BackOfficeId = _sessionSettings.AccountInfo.AccountNumber;
            // The software id and the expiry are both looked up from the licensing service with
            // the same account and serial pair; the expiry can be null.
            var softwareId = _licencingService.GetSoftwareId(_sessionSettings.AccountInfo.AccountNumber,
                _sessionSettings.AccountInfo.SerialNumber);
            var expiryDate = _licencingService.GetSoftwareExpiry(_sessionSettings.AccountInfo.AccountNumber,
                _sessionSettings.AccountInfo.SerialNumber);
            // Both licence entries share the looked-up expiry, and a missing expiry is sent as
            // DateTime.MinValue.
            registerCompanyDto.ProvisionAccount.ProductLicenseInfo.Add(new ProductLicenseInfoDto
            {
                Product = "Sage50UKPayroll",
                ProductLicenseType = softwareId,
                Expires = expiryDate ?? DateTime.MinValue
            });
            // The second entry's licence type is fixed and does not depend on the licensing
            // lookup.
            registerCompanyDto.ProvisionAccount.ProductLicenseInfo.Add(new ProductLicenseInfoDto
            {
                Product = "sbc_sagehr",
                ProductLicenseType = "sbc_sagehr-freemium",
                Expires = expiryDate ?? DateTime.MinValue
            });
            registerCompanyDto.ProvisionAccount.ServiceFabric.AuthCountryCode = "GBR";

            return registerCompanyDto;
        }

        private async Task<IResult<ProvisionAccountResult>> RegisterCompanyAsync(
            RegisterCompanyDto companyToRegister, string token)
        {
            // The token is passed through unchanged; no result is checked here, and Handle
            // inspects Succeeded and Data.
            return await _connectedBridgeClientApi.RegisterCompanyAsync(companyToRegister, token);
        }

        private async Task<bool> UpdateCompanyRegistrationStatusAsync(CancellationToken cancellationToken)
        {
            var companyRegistrationDetails = await _companyDetails.GetAll().FirstOrDefaultAsync(cancellationToken);

            companyRegistrationDetails.HrSetupStatus = HRSetupStatus.Complete;

            // The repository's boolean result decides success; false makes Handle add a
            // status-update failure message.
            return _companyDetails.Update(companyRegistrationDetails);
        }

        /// <summary>
        /// Exceptions are caught here and returned as a failed result with a fixed message, so
        /// Handle's catch does not see storage errors.
        /// </summary>
        private async Task<IResult> StoreProvisionAccount(ProvisionAccountResult accountResult)
        {
            try
            {
                // Without a user id nothing is stored, because the stored rows are matched by
                // user; a failure with a fixed message is returned instead.
                if (accountResult?.UserId != null)
                {
                    var userId = accountResult.UserId.Value;
                    // ToList loads every stored row before the filter on user id runs in memory,
                    // and each matching row is removed one by one before the new row is added.
                    var existingServiceIds = _serviceIdsRepository.GetAll().ToList()
                        .Where(si => si.UserId == userId);
                    foreach (var si in existingServiceIds)
                    {
                        await _serviceIdsRepository.RemoveAsync(si);
                    }

                    // Missing nullable ids are stored as their type's default through
                    // GetValueOrDefault. A null ProductInstances makes Select throw, which the
                    // catch below reports. A null ProductLicences leaves that instance's licence
                    // list null. Expires becomes a UTC DateTime, or default(DateTime) when absent.
                    await _serviceIdsRepository.AddAsync(new ServiceIds()
                    {
                        AccountId = accountResult.AccountId.GetValueOrDefault(),
                        BusinessId = accountResult.BusinessId.GetValueOrDefault(),
                        ProductSubscriptionId = accountResult.ProductSubscriptionId.GetValueOrDefault(),
                        UserId = accountResult.UserId.GetValueOrDefault(),
                        ProductInstances = accountResult.ProductInstances.Select(pi => new ProductInstance()
                        {
                            UserId = accountResult.UserId.GetValueOrDefault(),
                            ID = pi.Id.GetValueOrDefault(),
                            TenantId = pi.TenantId.GetValueOrDefault(),
                            ProductCode = pi.ProductCode,
                            ProductLicences = pi.ProductLicences?.Select(pl =>
                                new ProductLicence()
                                {
                                    ID = pl.Id.GetValueOrDefault(),
                                    ProductInstanceId = pi.Id.GetValueOrDefault(),
                                    ProductLicenseType = pl.ProductLicenseType,
                                    Expires = pl.Expires?.UtcDateTime ?? default(DateTime)
                                }).ToList()
                        }).ToList()
                    });

                    return new Result() { Succeeded = true };
                }

                return new Result()
                {
                    Succeeded = false,
                    Messages = new List<string> { "Mandatory data missing in provision account." }
                };
            }
            catch (Exception ex)
            {
                // When an inner exception is present, its message is logged instead of the
                // wrapper's, for example a database error wrapped by an update exception; the
                // stack trace is not logged.
                _logger.LogError(ex.InnerException?.Message ?? ex.Message);
                return new Result() { Succeeded = false, Messages = new List<string> { "Failed to store company registration details" } };
            }
        }

        /// <summary>
        /// Messages from the service take priority. Only when there are none does the null-data
        /// message appear, and the default message is used when the call failed but still returned
        /// data with no messages, for example Succeeded false plus data gives "Failed to register
        /// company".
        /// </summary>
        private StartCompanyRegistrationResponse HandleFailedResult(
            StartCompanyRegistrationResponse response, IResult<ProvisionAccountResult> result, string defaultMessage)
        {
            response.Succeeded = false;
            if (result.Messages != null && result.Messages.Any())
            {
                response.Messages?.AddRange(result.Messages);
            }
            else if (result?.Data == null)
            {
                _logger.LogError("Provision Account returned from service is null");
                response.Messages?.Add("Company registration data is null");
            }
            else
            {
                response.Messages?.Add(defaultMessage);
            }

            return response;
        }
    }
}
