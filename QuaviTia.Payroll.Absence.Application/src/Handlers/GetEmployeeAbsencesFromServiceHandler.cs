/*
 * Fetches employee absences from the external absence service for the current company, once for
 * each requested status, and merges the results into one response. First the request is checked
 * for a token, at least one status and a created-date range that is not reversed; a failed check
 * returns a failed response without calling the service. When every status is wanted, one
 * unfiltered call replaces the calls per status. A failed service call adds its messages and marks
 * the response unsuccessful, but the remaining statuses are still fetched.
 */
using AutoMapper;
using MediatR;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Absence.Application.Interfaces;
using QuaviTia.Payroll.Absence.Application.Requests;
using QuaviTia.Payroll.Absence.Application.Responses;
using QuaviTia.Payroll.Absence.Application.UseCases;
using QuaviTia.Payroll.Absence.Domain.Model;
using QuaviTia.Payroll.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Absence.Application.Handlers
{
    public class GetEmployeeAbsencesFromServiceHandler : IRequestHandler<GetEmployeeAbsencesFromServiceRequest, GetEmployeeAbsencesFromServiceResponse>
    {
        private readonly IMapper _mapper;
        private readonly IEmployeeAbsenceOperations _employeeAbsenceOperations;
        private readonly ISessionSettings _sessionSettings;
        private readonly ILogger _logger;

        public GetEmployeeAbsencesFromServiceHandler(
            GetEmployeeAbsencesQuery employeeAbsenceQuery,
            IMapper mapper,
            IEmployeeAbsenceOperations employeeAbsenceOperation,
            ISessionSettings sessionSettings,
            ILogger logger)
        {
            _mapper = mapper;
            _employeeAbsenceOperations = employeeAbsenceOperation;
            _sessionSettings = sessionSettings;
            _logger = logger;
        }

        public async Task<GetEmployeeAbsencesFromServiceResponse> Handle(GetEmployeeAbsencesFromServiceRequest request, CancellationToken cancellationToken)
        {
            string logPrefix = nameof(GetEmployeeAbsencesFromServiceHandler);

            if (request == null)
            {
                _logger.LogWarning($"{logPrefix}: Request must not be null.");
                return BaseResponse.Fail<GetEmployeeAbsencesFromServiceResponse>("Request must not be null.");
            }

            if (string.IsNullOrEmpty(request.AuthenticationToken))
            {
                _logger.LogWarning($"{logPrefix}: AuthenticationToken must not be null or empty.");
                return BaseResponse.Fail<GetEmployeeAbsencesFromServiceResponse>("AuthenticationToken must not be null or empty.");
            }

            if (request.EmployeeAbsenceStatuses == null || !request.EmployeeAbsenceStatuses.Any())
            {
                _logger.LogWarning($"{logPrefix}: The employee absences cannot be null or empty.");
                return BaseResponse.Fail<GetEmployeeAbsencesFromServiceResponse>("The employee absences cannot be null or empty.");
            }

            // This check applies only when both dates are given, so a range with just one date
            // passes.
            if (request.CreatedStartDate.HasValue && request.CreatedEndDate.HasValue && request.CreatedStartDate > request.CreatedEndDate)
            {
                _logger.LogWarning($"{logPrefix}: The start date of the absence must be on or before the end date.");
                return BaseResponse.Fail<GetEmployeeAbsencesFromServiceResponse>("The start date of the absence must be on or before the end date.");
            }

            // The response starts as successful, and only a failed service call below turns this
            // off.
            var response = new GetEmployeeAbsencesFromServiceResponse { Succeeded = true };

            // If all statuses are requested (New, Confirmed and Rejected, or All) we don't need to apply the filter
            var statusFilterNotRequired = request.EmployeeAbsenceStatuses.Count == 3 || request.EmployeeAbsenceStatuses.Contains(Types.EmployeeAbsenceStatus.All);

            foreach (var requestedAbsenceStatus in request.EmployeeAbsenceStatuses)
            {
                // Each call filters on exactly one status, mapped through AutoMapper from the
                // request's status type to the domain enum.
                var serviceRequest = new Application.Interfaces.GetEmployeeAbsenceRequest
                {
                    CompanyId = _sessionSettings.CompanyId,
                    Token = request.AuthenticationToken,
                    StatesToFilter = _mapper.Map<List<Types.EmployeeAbsenceStatus>, List<Domain.Model.Enums.EmployeeAbsenceStatus>>(new List<Types.EmployeeAbsenceStatus> { requestedAbsenceStatus }),
                    CreatedStartDate = request.CreatedStartDate,
                    CreatedEndDate = request.CreatedEndDate
                };

                if (statusFilterNotRequired)
                {
                    // Clearing StatesToFilter asks the service for absences in every state,
                    // leaving the created dates as the only filter.
                    serviceRequest.StatesToFilter = null;
                }

                // Example: asking for New and Rejected makes two calls, each with one status, and
                // their data is appended in request order.
                var serviceResponse = await _employeeAbsenceOperations.GetEmployeeAbsencesAsync(serviceRequest, null);

                if (!serviceResponse.Succeeded)
                {
                    // Messages from every failed call add up, so several failures give several
                    // sets of messages.
                    response.Messages.AddRange(serviceResponse?.Messages?.ToList());
                    response.Succeeded = false;
                }
                else
                {
                    response.EmployeeAbsences.AddRange(serviceResponse.Data);
                }

                if (statusFilterNotRequired)
                {
                    // With no filter the first call already returned everything, so more passes
                    // would only add duplicates.
                    break ;
                }                
            }

            return response;
        }
    }
}
