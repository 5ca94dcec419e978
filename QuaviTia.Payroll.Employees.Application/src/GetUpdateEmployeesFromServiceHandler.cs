/*
 * Fetches accepted employee updates for the session's company from a web service and maps them to
 * domain updates. A missing request or an empty authentication token is rejected before any
 * service call, with a logged warning and a failed response. Otherwise a service request is built
 * from the session's company id and the caller's token. The service's result then decides the
 * response: on failure it carries the service's messages, and on success it carries the mapped
 * data with Succeeded set.
 */
using AutoMapper;
using MediatR;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Domain.Core.Model.UpdateEmployee;
using QuaviTia.Services.WebServices.Interfaces;
using QuaviTia.Services.WebServices.Interfaces.Dto;
using QuaviTia.Services.WebServices.Interfaces.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Application
{
    public class GetUpdateEmployeesFromServiceHandler : IRequestHandler<GetUpdateEmployeesFromServiceRequest, GetUpdateEmployeesFromServiceResponse>
    {
        private readonly IEssEmployeeUpdateOperations _essServiceOps;
        private readonly ISessionSettings _sessionSettings;
        private readonly IMapper _mapper;
        private readonly ILogger _logger;
            
        public GetUpdateEmployeesFromServiceHandler(
            IEssEmployeeUpdateOperations essServiceOps,
            ISessionSettings sessionSettings,
            IMapper mapper,
            ILogger logger)
        {
            _essServiceOps = essServiceOps;
            _sessionSettings = sessionSettings;
            _mapper = mapper;
            _logger = logger;
        }

        public async Task<GetUpdateEmployeesFromServiceResponse> Handle(GetUpdateEmployeesFromServiceRequest request, CancellationToken cancellationToken)
        {
            if (request == null)
            {
                _logger.LogWarning($"{GetType().Name}: Request must not be null.");
                return BaseResponse.Fail<GetUpdateEmployeesFromServiceResponse>("Request must not be null.");
            }

            if (string.IsNullOrEmpty(request.AuthenticationToken))
            {
                _logger.LogWarning($"{GetType().Name}: AuthenticationToken must not be null or empty.");
                return BaseResponse.Fail<GetUpdateEmployeesFromServiceResponse>("AuthenticationToken must not be null or empty.");
            }

            var response = new GetUpdateEmployeesFromServiceResponse();
            // Only updates in the Accepted state are requested; the service request filters out
            // every other state.
            var apiRequest = new EssGetEmployeeUpdatesRequest()
            {
                CompanyId = _sessionSettings.CompanyId,
                Token = request.AuthenticationToken,
                StatesToFilter = new List<EssStatusEnum> { EssStatusEnum.Accepted }
            };

            var wsResponse = await _essServiceOps.GetEmployeeUpdates(apiRequest);
            if (!wsResponse.Succeeded)
            {
                // On failure the service's messages are copied into a new list. Succeeded is not
                // set here, so it keeps the response's initial value.
                response.Messages = wsResponse?.Messages?.ToList(); 
            }
            else
            {
                // The injected mapper turns the service DTOs into an IList of EmployeeUpdate using
                // its configured mappings.
                response.EmployeeUpdates = _mapper.Map<IList<EmployeeUpdate>>(wsResponse.Data);
                response.Succeeded = true;
            }
            return response;
        }
    }
}
