/*
 * Applies a batch of access right changes: entries in Activate are added and entries in Deactivate
 * are removed, each matched by user reference and access right reference. A pair that appears in
 * both lists is skipped in both passes and reported as a conflict message. Adding a right the
 * repository already returns, or removing one it does not, is skipped silently. All activations
 * run before any deactivation. An exception stops processing, keeps the changes already made and
 * returns failure with the exception message.
 */
namespace QuaviTia.Payroll.ExportDocuments.Application.Handlers;

using ExportDocuments.Application.Requests;
using ExportDocuments.Application.Responses;
using ExportDocuments.Domain.Interfaces;
using MediatR;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Sets the current user's access rights
/// </summary>
public class SetUserAccessRightsHandler : IRequestHandler<SetUserAccessRightsRequest, SetUserAccessRightsResponse>
{
    private readonly IAccessRightsRepository _accessRightsRepository;
    private readonly ILogger _logger;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="accessRightsRepository">Access rights repository</param>
    /// <param name="logger">Logger</param>
    /// <param name="sessionSettings">SessionSettings</param>
    /// <exception cref="ArgumentNullException"></exception>
    public SetUserAccessRightsHandler(IAccessRightsRepository accessRightsRepository, ILogger logger, ISessionSettings sessionSettings)
    {
        // The sessionSettings argument is accepted but not stored or used.
        _accessRightsRepository = accessRightsRepository ?? throw new ArgumentNullException(nameof(accessRightsRepository));
        _logger = logger ?? throw new ArgumentNullException(nameof(logger));
    }

    /// <summary>
    /// Sets the current user's access rights
    /// </summary>
    /// <param name="request">Request to handle</param>
    /// <param name="cancellationToken">Cancellation token</param>
    /// <returns>Result and message</returns>
    public async Task<SetUserAccessRightsResponse> Handle(SetUserAccessRightsRequest request, CancellationToken cancellationToken)
    {
        if (request == null)
        {
            _logger.LogWarning("SetUserAccessRightsHandler: Request must not be null.");
            return BaseResponse.Fail<SetUserAccessRightsResponse>("Request must not be null.");
        }

        try
        {
            // Collects conflict notes; they are returned as Messages even when the call succeeds.
            var response = new List<string>();

            // A null Activate or Deactivate list makes foreach throw, which the catch turns into a
            // failed response.
            foreach (var accessRight in request.Activate)
            {
                // For example, user 5 with right 3 in both lists adds the same conflict message
                // here and again in the deactivation loop, so the response carries it twice.
                if (request.Deactivate
                    .Where(x => x.UserReference == accessRight.UserReference &&
                                x.AccessRightReference == accessRight.AccessRightReference)
                    .ToList().Any())
                {
                    response.Add($"Conflicting access right {accessRight.AccessRightReference} for user {accessRight.UserReference} - ignoring");
                    continue;
                }

                // The reference is cast to AccessRightsType and looked up for this single user;
                // any returned row means the right already exists and is not added again.
                if (_accessRightsRepository.GetSelection(
                        new List<short> { accessRight.UserReference },
                        new List<ExportDocuments.Domain.AccessRightsType> { (ExportDocuments.Domain.AccessRightsType)accessRight.AccessRightReference }).Any())

                {
                    continue;
                }

                // Adds are awaited one at a time, so a failure partway leaves the earlier adds in
                // place.
                await _accessRightsRepository.AddAsync(accessRight);
            }

            foreach (var accessRight in request.Deactivate)
            {
                if (request.Activate
                    .Where(x => x.UserReference == accessRight.UserReference &&
                                x.AccessRightReference == accessRight.AccessRightReference)
                    .ToList().Any())
                {
                    response.Add($"Conflicting access right {accessRight.AccessRightReference} for user {accessRight.UserReference} - ignoring");
                    continue;
                }

                // Removal happens only when the repository currently returns the right for this
                // user.
                if (!_accessRightsRepository.GetSelection(
                        new List<short> { accessRight.UserReference },
                        new List<ExportDocuments.Domain.AccessRightsType> { (ExportDocuments.Domain.AccessRightsType)accessRight.AccessRightReference }).Any())

                {
                    continue;
                }

                await _accessRightsRepository.RemoveAsync(accessRight);
            }

            // Succeeded is true even when conflicts were ignored; callers must read Messages to
            // notice skipped entries.
            return new SetUserAccessRightsResponse
            {
                Succeeded = true,
                Messages = response
            };
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error occurred while setting user access rights");

            return new SetUserAccessRightsResponse
            {
                Succeeded = false,
                Messages = new List<string>(new[] { ex.Message })
            };
        }
    }
}
