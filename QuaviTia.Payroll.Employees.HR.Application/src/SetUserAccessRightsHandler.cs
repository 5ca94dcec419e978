/*
 * Applies a batch of access right grants and revocations for users through the access rights
 * repository. Activations are processed before deactivations. Each pair of user reference and
 * access right reference is checked against the opposite list and against the rights already
 * stored, so only real changes reach AddAsync or RemoveAsync. Conflicts are reported as messages,
 * and the call still succeeds.
 */
using MediatR;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Domain;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application
{

    public class SetUserAccessRightsHandler : IRequestHandler<SetUserAccessRightsRequest, SetUserAccessRightsResponse>
    {
        private readonly IAccessRightsRepository _accessRightsRepository;
        private readonly ILogger _logger;

        public SetUserAccessRightsHandler(
            IAccessRightsRepository accessRightsRepository, ILogger logger, ISessionSettings sessionSettings)
        {

            _accessRightsRepository =
                accessRightsRepository ?? throw new ArgumentNullException(nameof(accessRightsRepository));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }
        public async Task<SetUserAccessRightsResponse> Handle(SetUserAccessRightsRequest request, CancellationToken cancellationToken)
        {

            if (request == null)
            {
                _logger.LogWarning("SetUserAccessRightsHandler: Request must not be null.");
                return BaseResponse.Fail<SetUserAccessRightsResponse>("Request must not be null.");

            }

            try
            {
                var Messages = new List<string>();

                foreach (var accessRight in request.Activate)
                {
                    // A pair that appears in both lists is skipped here and again in the
                    // deactivation loop. It is neither granted nor revoked and produces two
                    // identical conflict messages, so for user 5 with right 3 in both lists the
                    // response names that conflict twice.
                    if (request.Deactivate.Where(x => x.UserReference == accessRight.UserReference && x.AccessRightReference == accessRight.AccessRightReference).ToList().Any())
                    {
                        Messages.Add($"Conflicting access right {accessRight.AccessRightReference} for user {accessRight.UserReference} - ignoring");
                        continue;
                    }
                    // The numeric access right reference is cast to AccessRightsType for the
                    // lookup. A right the user already holds is skipped, so repeating an
                    // activation adds no duplicate.
                    if ( _accessRightsRepository.GetSelection(new List<short> { accessRight.UserReference },new List<AccessRightsType> {(AccessRightsType)accessRight.AccessRightReference}).Any())
                    {
                        continue;
                    }
                    await _accessRightsRepository.AddAsync(accessRight);

                }


                foreach (var accessRight in request.Deactivate)
                {
                    if (request.Activate.Where(x => x.UserReference == accessRight.UserReference && x.AccessRightReference == accessRight.AccessRightReference).ToList().Any())
                    {
                        Messages.Add($"Conflicting access right {accessRight.AccessRightReference} for user {accessRight.UserReference} - ignoring");
                        continue;
                    }

                    // Mirrors the activation check: removal is attempted only when the user
                    // currently holds the right.
                    if ( !_accessRightsRepository.GetSelection(new List<short> { accessRight.UserReference }, new List<AccessRightsType> { (AccessRightsType)accessRight.AccessRightReference }).Any())
                    {
                        continue;
                    }
                    await _accessRightsRepository.RemoveAsync(accessRight);

                }


                return new SetUserAccessRightsResponse
                {
                    Succeeded = true,
                    Messages = Messages
                };

            }
            catch (Exception ex)
            {
                // Changes made before the exception are not undone. The conflict messages gathered
                // so far are replaced by the exception message alone.
                _logger.LogError(ex, "Error occurred while setting user access rights");
                return new SetUserAccessRightsResponse
                {
                    Succeeded = false,
                    Messages = new List<string> { ex.Message }
                };
            }

        }


    }

}
