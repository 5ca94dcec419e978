/*
 * Handles a MediatR request that removes HR users, identified by id, from the business named in
 * the first ServiceIds record. It validates the request, reads the business, account and owner
 * ids, and fetches the current HR users once. It refuses the whole request if the deletion would
 * leave no HR user. Otherwise it walks the ids in order, never deletes the owner, and reports each
 * id as deleted or failed; one failure makes the response unsuccessful but does not stop the rest.
 */
using MediatR;
using Microsoft.Extensions.Logging;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    /// <summary>
    /// Handler for processing a Delete HR Users request.
    /// </summary>
    public class DeleteHRUsersHandler : IRequestHandler<DeleteHRUsersRequest, DeleteHRUsersResponse>
    {
        private readonly IOrgClientApi _orgClientApi;
        private readonly ILogger _logger;
        private readonly IServiceIdsRepository _serviceIdsRepository;

        /// <summary>
        /// All three dependencies are required and are checked at construction.
        /// </summary>
        public DeleteHRUsersHandler(IOrgClientApi orgClientApi, ILogger logger, IServiceIdsRepository serviceIdsRepository)
        {
            _orgClientApi = orgClientApi ?? throw new ArgumentNullException(nameof(orgClientApi));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _serviceIdsRepository = serviceIdsRepository ?? throw new ArgumentNullException(nameof(serviceIdsRepository));
        }

        /// <summary>
        /// Handles the deletion of HR Users for a given request.
        /// </summary>
        public async Task<DeleteHRUsersResponse> Handle(DeleteHRUsersRequest request, CancellationToken cancellationToken)
        {
            // CompanyId is not validated here; it is used only in the log line when the AccountId
            // lookup fails.
            if (request == null)
            {
                _logger.LogWarning("{HandlerName}:{ErrorMessage}", nameof(DeleteHRUsersHandler), "DeleteHRUsersRequest is null or invalid.");
                return new DeleteHRUsersResponse { Succeeded = false, Messages = new System.Collections.Generic.List<string> { "Request is null or Reference is invalid." } };
            }

            if (!request.UserIds.Any())
            {
                _logger.LogWarning("{HandlerName}:{ErrorMessage}", nameof(DeleteHRUsersHandler), "DeleteHRUsersRequest is invalid.");
                return new DeleteHRUsersResponse { Succeeded = false, Messages = new System.Collections.Generic.List<string> { "Request does not contain any User IDs." } };
            }

            // IsNullOrEmpty is used here, unlike the whitespace check in the create handler, so a
            // whitespace-only token passes this check.
            if (string.IsNullOrEmpty(request.AuthenticationToken))
            {
                _logger.LogWarning("{HandlerName}:{ErrorMessage}", nameof(DeleteHRUsersHandler), "DeleteHRUsersRequest is invalid.");
                return new DeleteHRUsersResponse { Succeeded = false, Messages = new System.Collections.Generic.List<string> { "Request does not contain a valid Authentication Token." } };
            }

            try
            {
                // Only the first ServiceIds record is read, and its UserId is treated as the owner
                // that must not be deleted.
                var serviceIds = _serviceIdsRepository.GetAll()
                    .FirstOrDefault();

                if (serviceIds == null || serviceIds.AccountId == Guid.Empty)
                {
                    _logger.LogWarning("{HandlerName}:{ErrorMessage} {CompanyId}", nameof(DeleteHRUsersHandler), "Failed to retrieve AccountID from ServiceIds record while updating company", request.CompanyId);
                    return new DeleteHRUsersResponse
                    {
                        Succeeded = false,
                        Messages = new System.Collections.Generic.List<string> { "Failed to get AccountId" }
                    };
                }

                var businessId = serviceIds.BusinessId;
                var accountId = serviceIds.AccountId;
                var ownerUserId =serviceIds.UserId;  
                var tenantId = _serviceIdsRepository.GetTenantId();


                // The HR user list is fetched once and used both for the guard below and for
                // looking up each requested id. When Data is null the guard is skipped.
                var hrUsersResult = await _orgClientApi.GetHRUsersAsync(businessId, accountId, request.AuthenticationToken);

                var users = hrUsersResult.Data;
                // With 0 or 1 users, or a request listing every user when none is the owner,
                // deletion is refused so at least one HR user remains. A null list skips this
                // check.
                if(users != null && (users.Count < 2 || users.All(u => !u.Id.Equals(ownerUserId) && request.UserIds.Contains(u.Id))))
                {
                    // Example: users are A and B, the owner is C, and the request is [A, B]. Every
                    // user is a non-owner listed in the request, so All is true and nothing is
                    // deleted. If the owner is A instead, A fails the owner test and All is false.
                    // The loop then reports A as the owner and deletes B.
                    return new DeleteHRUsersResponse
                    {
                        Succeeded = false,
                        Messages = new System.Collections.Generic.List<string> { "Deletion is not allowed when fewer than two HR users exist. This ensures at least one HR user remains active to manage accounts." }
                    };
                }


                // Starts true and is cleared by any failed id. The loop never stops early, so
                // every id gets a message.
                var succeeded = true;
                var messages = new System.Collections.Generic.List<string>();
                var deletedUsers = new System.Collections.Generic.List<string>();
                var failedUsers = new System.Collections.Generic.List<string>();

                // The two-user check runs once, before the loop.
                foreach (var userId in request.UserIds)
                {
                    // Ids are compared with Equals against the fetched list. An id that is not
                    // present goes to the failure branch at the end.
                    var existingUser = users.FirstOrDefault(x => x.Id.Equals(userId));
                    if (existingUser != null)
                    {
                        //If we are deleting the owner , don't.
                        if (existingUser.Id.Equals(ownerUserId))
                        {
                            messages.Add($"Cannot delete the owner user {userId} - {existingUser.EmailAddress}.");
                            succeeded = false;
                            failedUsers.Add(userId.ToString());
                        }
                        else
                        {
                            // The matched user object, not just its id, is passed to the API.
                            var deleteUserResult = await _orgClientApi.DeleteHRUserAsync(businessId, accountId, existingUser, request.AuthenticationToken);
                            if (deleteUserResult.Succeeded)
                            {
                                messages.Add($"Successfully deleted {userId} - {existingUser.EmailAddress}.");
                                deletedUsers.Add(userId.ToString());
                            }
                            else
                            {
                                messages.Add($"Failed to delete HR User for {userId} - {existingUser.EmailAddress}.");
                                succeeded = false;
                                failedUsers.Add(userId.ToString());
                            }
                        }
                    }
                    else
                    {
                        messages.Add($"Unable to delete user.  No existing user matches {userId}");
                        succeeded = false;
                        failedUsers.Add(userId.ToString());

                    }
                }


                // Ids are returned as strings, and both lists are filled even when Succeeded is
                // false.
                return new DeleteHRUsersResponse
                {
                    Succeeded = succeeded,
                    Messages = messages,
                    DeletedUsers = deletedUsers,
                    FailedUsers = failedUsers
                };

            }
            catch (Exception ex)
            {
                // An exception drops the lists built so far and returns only the exception
                // message.
                _logger.LogError(ex, "Error occurred while deleting HR Users");
                return new DeleteHRUsersResponse { Succeeded = false, Messages = new System.Collections.Generic.List<string> { ex.Message } };
            }
        }

    }
}
