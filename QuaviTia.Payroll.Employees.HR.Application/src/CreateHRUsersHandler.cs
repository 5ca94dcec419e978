/*
 * Handles a MediatR request that invites a list of email addresses as HR users of one business. It
 * first checks the request fields, then reads the first stored ServiceIds record for the business,
 * account, creating-user and product instance ids. It fetches the current HR users once through
 * IOrgClientApi and walks the addresses in order: addresses already present are skipped, and the
 * others are created one call at a time. Each handled address lands in one of the added, failed or
 * skipped lists with a message of its own, and any failure makes the whole response unsuccessful.
 */
using MediatR;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application
{

    public class CreateHRUsersHandler : IRequestHandler<CreateHRUsersRequest, CreateHRUsersResponse>
    {
        private readonly IOrgClientApi _orgClientApi;
        private readonly ILogger _logger;
        private readonly IServiceIdsRepository _serviceIdsRepository;

        /// <summary>
        /// Each dependency is required, so a null one throws ArgumentNullException here rather than
        /// failing later inside Handle.
        /// </summary>
        public CreateHRUsersHandler(IOrgClientApi orgClientApi, ILogger logger, IServiceIdsRepository serviceIdsRepository)
        {
            _orgClientApi = orgClientApi ?? throw new ArgumentNullException(nameof(orgClientApi));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _serviceIdsRepository = serviceIdsRepository ?? throw new ArgumentNullException(nameof(serviceIdsRepository));
        }

        /// <summary>
        /// Handles the creation of HR Users.
        /// </summary>
        public async Task<CreateHRUsersResponse> Handle(CreateHRUsersRequest request, CancellationToken cancellationToken)
        {
            // These checks run in order and the first failure is returned with its message. None
            // of them reaches the repository or the API, and they sit outside the try, so only the
            // later steps are covered by the catch.
            if (request == null)
            {
                _logger.LogWarning("{HandlerName}:{ErrorMessage}", nameof(CreateHRUsersHandler), "Request must not be null.");
                return BaseResponse.Fail<CreateHRUsersResponse>("Request must not be null.");
            }

            if (string.IsNullOrWhiteSpace(request.CompanyId))
            {
                _logger.LogWarning("{HandlerName}:{ErrorMessage}", nameof(CreateHRUsersHandler), "CompanyId must not be null or empty.");
                return BaseResponse.Fail<CreateHRUsersResponse>("CompanyId must not be null or empty.");
            }

            if (string.IsNullOrWhiteSpace(request.AuthenticationToken))
            {
                _logger.LogWarning("{HandlerName}:{ErrorMessage}", nameof(CreateHRUsersHandler), "AuthenticationToken must not be null or empty.");
                return BaseResponse.Fail<CreateHRUsersResponse>("AuthenticationToken must not be null or empty.");
            }

            // An empty list is rejected as well as a null one, so the loop below always has at
            // least one address.
            if (request.EmailAddresses == null || !request.EmailAddresses.Any())
            {
                _logger.LogWarning("{HandlerName}:{ErrorMessage}", nameof(CreateHRUsersHandler), "EmailAddresses must not be null or empty.");
                return BaseResponse.Fail<CreateHRUsersResponse>("EmailAddresses must not be null or empty.");
            }

            try
            {
                // Only the first ServiceIds record is used. An empty repository gives null, which
                // is reported with the same message as a missing AccountId.
                var serviceIds = _serviceIdsRepository.GetAll()
                    .FirstOrDefault();

                if (serviceIds == null || serviceIds.AccountId == Guid.Empty)
                {
                    _logger.LogWarning("Failed to retrieve AccountID from ServiceIds record while updating company {CompanyId}", request.CompanyId);
                    return new CreateHRUsersResponse
                    {
                        Succeeded = false,
                        Messages = new System.Collections.Generic.List<string> { "Failed to get AccountId" }
                    };
                }

                var businessId = serviceIds.BusinessId;
                var accountId = serviceIds.AccountId;
                // Picks the product instance whose code matches a fixed product code, ignoring
                // case. When none matches, the ?? yields Guid.Empty, which the next check turns
                // into a failure.
                var productInstanceId = serviceIds.ProductInstances.FirstOrDefault(e => e.ProductCode.Equals("SAGE50UKPAYROLL", StringComparison.OrdinalIgnoreCase))?.ID ?? Guid.Empty;
                var createdByUserId = serviceIds.UserId;


                if (productInstanceId == Guid.Empty)
                {
                    _logger.LogWarning("Failed to retrieve ProductInstanceId from ServiceIds record while updating company {CompanyId}", request.CompanyId);
                    return new CreateHRUsersResponse
                    {
                        Succeeded = false,
                        Messages = new System.Collections.Generic.List<string> { "Failed to get ProductInstanceId" }
                    };
                }

                // The existing users are fetched once. If the call fails, its messages are joined
                // with commas and returned, and no user is created.
                var result = await _orgClientApi.GetHRUsersAsync(businessId, accountId, request.AuthenticationToken);
                if (!result.Succeeded)
                {
                    _logger.LogWarning("GetHRUsersAsync failed for CompanyId {CompanyId} with errors: {Errors}", request.CompanyId, string.Join(", ", result.Messages));
                    return new CreateHRUsersResponse
                    {
                        Succeeded = false,
                        Messages = new System.Collections.Generic.List<string> { $"GetHRUsersAsync failed: {string.Join(", ", result.Messages)}" }
                    };
                }

                var users = result.Data;
                if (users == null)
                {
                    _logger.LogWarning("GetHRUsersAsync returned null users for CompanyId {CompanyId}", request.CompanyId);
                    return new CreateHRUsersResponse
                    {
                        Succeeded = false,
                        Messages = new System.Collections.Generic.List<string> { "GetHRUsersAsync returned null users" }
                    };
                }

                // Each handled address goes into exactly one of these three lists, and messages
                // gets one line per address in request order.
                var addedUsers = new System.Collections.Generic.List<string>();
                var failedUsers = new System.Collections.Generic.List<string>();
                var skippedUsers = new System.Collections.Generic.List<string>();

                var messages = new System.Collections.Generic.List<string>();
                foreach (var emailAddress in request.EmailAddresses)
                {
                    if (users.FirstOrDefault(x => x.EmailAddress.Equals(emailAddress, StringComparison.InvariantCultureIgnoreCase)) == null)
                    {
                        var createUserResult = await _orgClientApi.CreateHRUserAsync(businessId, productInstanceId, createdByUserId, emailAddress, request.AuthenticationToken);
                        // A null result is treated as a failure instead of throwing. It is the
                        // only per-address case that is also logged.
                        if (createUserResult == null)
                        {
                            _logger.LogWarning("CreateHRUserAsync returned no result for BusinessId {BusinessId}", businessId);
                            messages.Add($"Failed to create HR User for {emailAddress}. No result returned from CreateHRUserAsync.");
                            failedUsers.Add(emailAddress);
                        }
                        else if (createUserResult.Succeeded)
                        {
                            messages.Add($"Successfully created HR User invite for {emailAddress}.");
                            addedUsers.Add(emailAddress);
                        }
                        else
                        {
                            messages.Add($"Failed to create HR User for {emailAddress}. Error: {string.Join(", ", createUserResult.Messages)}");
                            failedUsers.Add(emailAddress);
                        }
                    }
                    else
                    {
                        messages.Add($"Found existing HR User for {emailAddress}, skipping creation.");
                        skippedUsers.Add(emailAddress);
                    }
                }

                // Skipped addresses do not count as failures. Example: for request [a, b, c] where
                // a exists, b is created and c is rejected, the response has Succeeded false,
                // AddedUsers [b], FailedUsers [c] and SkippedUsers [a]. The lists are still
                // returned so the caller can see partial progress.
                if (failedUsers.Count > 0)
                {
                    return new CreateHRUsersResponse
                    {
                        Succeeded = false,
                        Messages = messages,
                        AddedUsers = addedUsers,
                        FailedUsers = failedUsers,
                        SkippedUsers = skippedUsers
                    };
                }

                // Reached when nothing failed, including the case where every address was skipped.
                return new CreateHRUsersResponse
                {
                    Succeeded = true,
                    Messages = messages,
                    AddedUsers = addedUsers,
                    FailedUsers = failedUsers,
                    SkippedUsers = skippedUsers
                };
            }
            catch (Exception ex)
            {
                // Any exception from the repository or the API ends processing, and the response
                // carries only the exception message, not the lists built so far.
                _logger.LogError(ex, "Error occurred while getting HR Users");
                return new CreateHRUsersResponse { Succeeded = false, Messages = new System.Collections.Generic.List<string> { ex.Message } };
            }
        }
    }
}
