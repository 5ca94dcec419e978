/*
 * Fetches starters for one company from the starter operations service. Handle checks the request,
 * the CompanyId and the token, in that order, and the first failed check ends the call. It then
 * builds a service request that asks only for starters in the Submitted state, makes one call and
 * maps the result to a response. The handler keeps no state between calls except the injected
 * service.
 */
namespace QuaviTia.Payroll.Employees.Application
{
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using MediatR;
    using Microsoft.Extensions.Logging;
    using QuaviTia.Payroll.Application.Common;
    using QuaviTia.Payroll.Common;
    using QuaviTia.Services.WebServices.Interfaces;
    using QuaviTia.Services.WebServices.Interfaces.Dto;
    using QuaviTia.Services.WebServices.Interfaces.Enums;

    /// <summary>
    /// Fetches completed starters from the self-service service for one company.
    /// </summary>
    public class GetStartersFromServiceHandler : IRequestHandler<GetStartersFromServiceRequest, GetStartersFromServiceResponse>
    {
        /// <summary>
        /// Set once in the constructor and used for a single GetStarters call each time a request
        /// passes validation.
        /// </summary>
        private readonly IEssStarterOperations _essStarterOperations;

        public GetStartersFromServiceHandler(
            IEssStarterOperations essStarterOperations,
            ILogger logger)
        {
            _essStarterOperations = essStarterOperations;
        }

        /// <summary>
        /// The order of checks decides the message: a request with neither CompanyId nor token
        /// reports only the CompanyId problem.
        /// </summary>
        public async Task<GetStartersFromServiceResponse> Handle(GetStartersFromServiceRequest request, CancellationToken cancellationToken)
        {
            // Bad input returns a failed response instead of throwing.
            if (request == null)
            {
                return BaseResponse.Fail<GetStartersFromServiceResponse>("Request must not be null.");
            }

            // IsNullOrWhiteSpace also rejects a value of only spaces, so "   " fails here just
            // like null or "".
            if (string.IsNullOrWhiteSpace(request.CompanyId))
            {
                return BaseResponse.Fail<GetStartersFromServiceResponse>("CompanyId must not be null or empty.");
            }

            if (string.IsNullOrWhiteSpace(request.AuthenticationToken))
            {
                return BaseResponse.Fail<GetStartersFromServiceResponse>("AuthenticationToken must not be null or empty.");
            }

            // Company id and token are copied as given, and only Submitted starters are requested.
            var essRequest = new EssGetStartersRequest
            {
                CompanyId = request.CompanyId,
                Token = request.AuthenticationToken,
                StatesToFilter = new List<EssStatusEnum>
                    {
                        EssStatusEnum.Submitted
                    }
            };

            // The call takes no cancellation token, so cancellationToken has no effect on it.
            var result = _essStarterOperations.GetStarters(essRequest);

            // A failed result passes on its messages, or a default message when it has none; a
            // null Data becomes an empty list.
            return !result.Succeeded
                ? BaseResponse.Fail<GetStartersFromServiceResponse>(result?.Messages ?? new List<string> { "Failed to retrieve starters." })
                : new GetStartersFromServiceResponse
                {
                    Starters = result.Data ?? new List<EssStarterDto>(),
                    Succeeded = true
                };
        }
    }
}
