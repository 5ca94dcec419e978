/*
 * Looks up user access rights for a MediatR request and wraps them in a response. The request's
 * Type chooses the source: the signed-in user from the session settings, all valid payroll users,
 * or a selection by user ids and access rights. A null request, a missing current user, an
 * unhandled type or any exception becomes a response with Succeeded false and a message, not a
 * thrown error.
 */
using MediatR;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Domain;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application
{

    public class GetUserAccessRightsHandler : IRequestHandler<GetUserAccessRightsRequest, GetUserAccessRightsResponse>
    {
        private readonly IUserAccessRightsRepository _userAccessRightsRepository;
        private readonly ILogger _logger;
        private readonly ISessionSettings _sessionSettings;

        /// <summary>
        /// Each dependency is required, and a null argument throws ArgumentNullException here.
        /// </summary>
        public GetUserAccessRightsHandler(
            IUserAccessRightsRepository userAccessRightsRepository,
            ILogger logger, ISessionSettings sessionSettings)
        {
            _userAccessRightsRepository =
                userAccessRightsRepository ?? throw new ArgumentNullException(nameof(userAccessRightsRepository));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _sessionSettings =  sessionSettings ?? throw new ArgumentNullException(nameof(_sessionSettings));

        }
        public async Task<GetUserAccessRightsResponse> Handle(GetUserAccessRightsRequest request, CancellationToken cancellationToken)
        {

            // This check sits outside the try block, so a null request is logged as a warning and
            // gets a fixed message.
            if (request == null)
            {
                _logger.LogWarning("GetUserAccessRightsRequest is null");
                return new GetUserAccessRightsResponse
                {
                    Succeeded = false,
                    Messages = new List<string> { "GetUserAccessRightsRequest is null." }
                };
            }
            try
            {
                if (request.Type == UserType.CurrentUser)
                {
                    // Without a session user there is no reference to look up, so control falls
                    // through to the failure response below.
                    if (_sessionSettings.CurrentUser !=null )
                    {
                        short userReference = _sessionSettings.CurrentUser.Reference;
                        // The single result is wrapped in a one-item list, so callers read the
                        // current user's rights at index zero.
                        UserAccessRights rights = await _userAccessRightsRepository.GetAsync(userReference);
                        return new GetUserAccessRightsResponse
                        {
                            Succeeded = true,
                            UserAccessRights =
                                new List<UserAccessRights>
                                    {
                                        rights
                                    }
                        };
                    }

                    return new GetUserAccessRightsResponse
                    {
                        Succeeded = false,
                        Messages = new List<string> { "GetUserAccessRights failed as Current User is null." }
                    };

                }
                else if (request.Type == UserType.ValidPayrollUsers)
                {

                    // The collection is returned as given, so an empty result still counts as
                    // success.
                    ICollection<UserAccessRights> rights = _userAccessRightsRepository.GetValidPayrollUsers();

                    return new GetUserAccessRightsResponse
                    {
                        Succeeded = true,
                        UserAccessRights = rights
                    };
                }
                else if (request.Type == UserType.Selection)
                {
                    // UserIds and AccessRights are passed on unchanged, and the repository does
                    // the filtering.
                    ICollection<UserAccessRights> rights = _userAccessRightsRepository.GetSelection(request.UserIds, request.AccessRights);

                    return new GetUserAccessRightsResponse
                    {
                        Succeeded = true,
                        UserAccessRights = rights
                    };
                }

                // Reached only when Type matches none of the three handled values.
                return new GetUserAccessRightsResponse
                {
                    Succeeded = false,
                    Messages = new List<string> { "GetUserAccessRights failed as UserType is not valid." }
                };


            }
            catch (Exception ex)
            {
                // Any exception from the lookups is logged with its details, and only its message
                // is returned to the caller.
                _logger.LogError(ex, "Error occurred while getting user access rights");
                return new GetUserAccessRightsResponse
                {
                    Succeeded = false,
                    Messages = new List<string> { ex.Message }
                };
            }
        }

    }
}
