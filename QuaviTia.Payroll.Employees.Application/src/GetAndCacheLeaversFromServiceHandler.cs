/*
 * Fetches identified leavers for the session's company from an external leaver service and returns
 * them in a response. Handle first rejects a null request or an empty authentication token with a
 * logged warning and a failed response. It then builds a filtered leaver request and calls the
 * service operation once. On failure it copies the service messages into the response, and on
 * success it passes the leaver data through unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using AutoMapper;
using MediatR;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using QuaviTia.Services.WebServices;
using QuaviTia.Services.WebServices.Interfaces.Dto;

namespace QuaviTia.Payroll.Employees.Application
{
    public class GetAndCacheLeaversFromServiceHandler : IRequestHandler<GetAndCacheLeaversFromServiceRequest, GetAndCacheLeaversFromServiceResponse>
    {
        private readonly IMapper _mapper;
        private readonly ISessionSettings _sessionSettings;
        private readonly ILogger _logger;

        public GetAndCacheLeaversFromServiceHandler(
            IMapper mapper,
            ISessionSettings sessionSettings,
            ILogger logger)
        {
            _mapper = mapper;
            _sessionSettings = sessionSettings;
            _logger = logger;
        }

        public async Task<GetAndCacheLeaversFromServiceResponse> Handle(GetAndCacheLeaversFromServiceRequest request, CancellationToken cancellationToken)
        {
            // Both guards return before any service call, so the operation never runs without a
            // request and a non-empty token.
            if (request == null)
            {
                _logger.LogWarning($"{GetType().Name}: Request must not be null.");
                return BaseResponse.Fail<GetAndCacheLeaversFromServiceResponse>("Request must not be null.");
            }
            if (string.IsNullOrEmpty(request.AuthenticationToken))
            {
                _logger.LogWarning($"{GetType().Name}: AuthenticationToken must not be null or empty.");
                return BaseResponse.Fail<GetAndCacheLeaversFromServiceResponse>("AuthenticationToken must not be null or empty.");
            }

            var response = new GetAndCacheLeaversFromServiceResponse();

            // A new operation object is built on every call and given the injected mapper.
            var getLeaversOperation = new EssLeaverOperations(_mapper);

            // The company comes from the session, not the request, and only leavers in the
            // IdentifiedLeaver state are asked for.
            var getLeaversRequest = new EssGetLeaversRequest
                                        {
                                            CompanyId = _sessionSettings.CompanyId,
                                            Token = request.AuthenticationToken,
                                            StatesToFilter = new List<EssLeaverDto.LeaverStatusEnum>{ EssLeaverDto.LeaverStatusEnum.IdentifiedLeaver}
                                        };

            var getLeaversResponse = getLeaversOperation.GetLeavers(getLeaversRequest);

            // On failure Leavers stays unset and Succeeded is not set here; only the service
            // messages are copied, into a new list.
            if (!getLeaversResponse.Succeeded)
            {
                response.Messages = getLeaversResponse?.Messages?.ToList();
            }
            else
            {
                response.Leavers = getLeaversResponse.Data;
                response.Succeeded = true;
            }
            return response;
        }
    }
}
