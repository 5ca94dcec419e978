/*
 * Sends a new status for a set of absences to the employee update service and turns the service's
 * result into the handler's response. Guard checks on the request and the token return a failed
 * response before any service call is made. Each absence is cut down to its Id plus the single
 * status from the request, and the list is sent along with the token. The service's result then
 * sets Succeeded, the messages and the returned list.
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
    public class UpdateAbsenceStatusInServiceAsyncHandler : IRequestHandler<UpdateAbsenceStatusInServiceAsyncRequest, UpdateAbsenceStatusInServiceAsyncResponse>
    {
        private readonly IPayrollDomainServicesEmployeeUpdateClient _employeeUpdateService;
        private readonly ISessionSettings _sessionSettings;
        private readonly ILogger<UpdateAbsenceStatusInServiceAsyncHandler> _logger;

        public UpdateAbsenceStatusInServiceAsyncHandler(
            IPayrollDomainServicesEmployeeUpdateClient employeeUpdateService,
            ISessionSettings sessionSettings,
            ILogger<UpdateAbsenceStatusInServiceAsyncHandler> logger)
        {
            _employeeUpdateService = employeeUpdateService;
            _sessionSettings = sessionSettings;
            // Only the logger is null-checked: the constructor throws if it is missing, while the
            // other dependencies are stored as given.
            _logger = logger ?? throw new ArgumentNullException(nameof(logger), $"{GetType().Name}: Logger cannot be null.");
        }

        public async Task<UpdateAbsenceStatusInServiceAsyncResponse> Handle(
            UpdateAbsenceStatusInServiceAsyncRequest request,
            CancellationToken cancellationToken)
        {
            if (request == null)
            {
                _logger.LogWarning($"{GetType().Name}: Request must not be null.");
                return BaseResponse.Fail<UpdateAbsenceStatusInServiceAsyncResponse>("Request must not be null.");
            }

            if (string.IsNullOrEmpty(request.AuthenticationToken))
            {
                _logger.LogWarning($"{GetType().Name}: AuthenticationToken must not be null or empty.");
                return BaseResponse.Fail<UpdateAbsenceStatusInServiceAsyncResponse>("AuthenticationToken must not be null or empty.");
            }

            var response = new UpdateAbsenceStatusInServiceAsyncResponse
            {
                UpdatedEmployeeAbsences = new List<CacheEmployeeAbsence>(),
                Succeeded = true,
            };

            // Only Id and Status are set on each copy, so the service gets no other absence data,
            // and every item gets the same status. An empty list is still sent to the service.
            var absencesForService = request.EmployeeAbsencesToUpdate
                .Select(a => new CacheEmployeeAbsence
                {
                    Id = a.Id,
                    Status = request.AbsenceStatus,
                })
                .ToList();

            IResult<IList<CacheEmployeeAbsence>> updateResult = await _employeeUpdateService
                .UpdateEmployeeAbsencesStatusAsync(absencesForService, request.AuthenticationToken);

            if (updateResult == null)
            {
                response.Succeeded = false;
                response.Messages.Add("Null update result.");
                return response;
            }

            // A failed result marks the response as failed and keeps the service's messages.
            // Processing then carries on, so any data the service returned can still be reported.
            if (!updateResult.Succeeded)
            {
                response.Succeeded = false;
                if (updateResult.Messages != null)
                {
                    response.Messages.AddRange(updateResult.Messages);
                }
            }

            // When data comes back, Succeeded is set from the service result, the list is replaced
            // by a copy of the data, and the service's messages are appended in this branch as
            // well. Example: a failed result with two items gives Succeeded false and two updated
            // absences; a successful result with no items keeps Succeeded true and an empty list.
            if (updateResult.Data != null && updateResult.Data.Count > 0)
            {
                response.Succeeded = updateResult.Succeeded;
                response.UpdatedEmployeeAbsences = updateResult.Data.ToList();
                if (updateResult.Messages != null)
                {
                    response.Messages.AddRange(updateResult.Messages);
                }
            }

            return response;
        }
    }
}
