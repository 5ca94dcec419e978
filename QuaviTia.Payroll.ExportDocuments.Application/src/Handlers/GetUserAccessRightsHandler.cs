/*
 * Answers a MediatR request for user access rights by choosing one of three repository lookups
 * from the request's Type: the session's current user, all valid payroll users, or a selection by
 * user ids and access rights. A null request, a missing current user, an unrecognised type and any
 * exception from the lookups all end in a response with Succeeded false and a message instead of a
 * thrown exception. The repository, logger and session settings come in through the constructor
 * and are shared by every call to Handle.
 */
namespace QuaviTia.Payroll.ExportDocuments.Application.Handlers;

using Domain;
using Domain.Interfaces;
using Domain.Model;
using ExportDocuments.Application.Requests;
using ExportDocuments.Application.Responses;
using Infrastructure.Interfaces;
using MediatR;
using Microsoft.Extensions.Logging;
using Payroll.Common;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Retrieves the current user's access rights from all user names
/// </summary>
public class GetUserAccessRightsHandler : IRequestHandler<GetUserAccessRightsRequest, GetUserAccessRightsResponse>
{
    private readonly ILogger _logger;
    private readonly IUserAccessRightsRepository _userAccessRightsRepository;
    private readonly ISessionSettings _sessionSettings;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="userAccessRightsRepository">User access rights repository</param>
    /// <param name="logger"></param>
    /// <param name="sessionSettings"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public GetUserAccessRightsHandler(IUserAccessRightsRepository userAccessRightsRepository, ILogger logger, ISessionSettings sessionSettings)
    {
        // Null dependencies are rejected here, so Handle uses the fields without checking them.
        _userAccessRightsRepository = userAccessRightsRepository ?? throw new ArgumentNullException(nameof(userAccessRightsRepository));
        _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        _sessionSettings = sessionSettings ?? throw new ArgumentNullException(nameof(_sessionSettings));
    }

    /// <summary>
    /// Retrieves the current user's access rights from all user names
    /// </summary>
    /// <param name="request">Request to handle</param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns>Result and message</returns>
    public async Task<GetUserAccessRightsResponse> Handle(GetUserAccessRightsRequest request, CancellationToken cancellationToken)
    {
        // A null request is logged as a warning and answered with a failed response before any
        // repository access.
        if (request == null)
        {
            _logger.LogWarning("GetUserAccessRightsRequest is null");
            return new GetUserAccessRightsResponse
            {
                Succeeded = false,
                Messages = new List<string>(new[] { $"GetUserAccessRightsRequest is null." })
            };
        }

        // The try covers every branch, so a repository exception becomes a failed response
        // carrying only the exception's message, while the full exception goes to the log.
        try
        {
            if (request.Type == UserType.CurrentUser)
            {
                // The session may have no current user; that case fails with a message instead of
                // querying the repository.
                if (_sessionSettings.CurrentUser != null)
                {
                    var userReference = _sessionSettings.CurrentUser.Reference;

                    // GetAsync yields a single record, which is wrapped in a one-element list so
                    // that every successful branch returns the same list-shaped response.
                    var userAccessRights = await _userAccessRightsRepository.GetAsync(userReference);

                    var response = new GetUserAccessRightsResponse()
                    {
                        Succeeded = true,
                        UserAccessRights = new List<UserAccessRights> { userAccessRights }
                    };

                    return response;
                }
                else
                {
                    return new GetUserAccessRightsResponse
                    {
                        Succeeded = false,
                        Messages = new List<string>(new[] { "GetUserAccessRights failed as Current User is null." })
                    };
                }
            }
            else if (request.Type == UserType.ValidPayrollUsers)
            {
                var items = _userAccessRightsRepository.GetValidPayrollUsers();

                var response = new GetUserAccessRightsResponse
                {
                    Succeeded = true,
                    UserAccessRights = items
                };

                return response;
            }
            else if (request.Type == UserType.Selection)
            {
                // The request's user ids and access rights are passed through unchecked; the
                // repository decides how to filter by them.
                var items = _userAccessRightsRepository.GetSelection(request.UserIds, request.AccessRights);

                var response = new GetUserAccessRightsResponse
                {
                    Succeeded = true,
                    UserAccessRights = items
                };

                return response;
            }

            // Reached by any Type value other than the three handled above.
            return new GetUserAccessRightsResponse
            {
                Succeeded = false,
                Messages = new List<string>(new[] { $"GetUserAccessRights failed as UserType is not valid." })
            };
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error occurred while getting user access rights");

            return new GetUserAccessRightsResponse
            {
                Succeeded = false,
                Messages = new List<string>(new[] { ex.Message })
            };
        }
    }
}
