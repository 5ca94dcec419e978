/*
 * Sends one status value to the absence service for every absence in a request, using the
 * session's company and the caller's authentication token. A null request or an empty token is
 * rejected up front, before any service call, with a logged warning and a failed response. After
 * that each absence is sent on its own. An unsuccessful result and a thrown exception both mark
 * the whole response as failed and add a message, but the loop continues. Only absences the
 * service accepted are returned as updated.
 */
using MediatR;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Absence.Application.Interfaces;
using QuaviTia.Payroll.Absence.Application.Requests;
using QuaviTia.Payroll.Absence.Application.Responses;
using QuaviTia.Payroll.Absence.Domain.Model;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Absence.Application.Handlers
{

    public class UpdateAbsenceStatusInServiceAsyncHandler : IRequestHandler<UpdateAbsenceStatusInServiceAsyncRequest, UpdateAbsenceStatusInServiceAsyncResponse>
    {
        private readonly IEmployeeAbsenceOperations _employeeAbsenceOperation;
        private readonly ISessionSettings _sessionSettings;
        private readonly ILogger _logger;

        public UpdateAbsenceStatusInServiceAsyncHandler(IEmployeeAbsenceOperations employeeAbsenceOperation,
                                                        ISessionSettings sessionSettings,
                                                        ILogger logger)
        {
            _employeeAbsenceOperation = employeeAbsenceOperation;
            _sessionSettings = sessionSettings;
            // Only the logger is null-checked, because Handle needs it to log its early
            // rejections.
            _logger = logger ?? throw new ArgumentNullException(nameof(logger), this.GetType().Name + ": Logger cannot be null.");
        }

        public async Task<UpdateAbsenceStatusInServiceAsyncResponse> Handle(UpdateAbsenceStatusInServiceAsyncRequest request, CancellationToken cancellationToken)
        {
            if (request == null)
            {
                _logger.LogWarning(GetType().Name + ": Request must not be null.");
                return BaseResponse.Fail<UpdateAbsenceStatusInServiceAsyncResponse>("Request must not be null.");
            }

            // Checked once for the whole batch, because the same token is reused in every
            // per-absence service request.
            if (string.IsNullOrEmpty(request.AuthenticationToken))
            {
                _logger.LogWarning(GetType().Name + ": AuthenticationToken must not be null or empty.");
                return BaseResponse.Fail<UpdateAbsenceStatusInServiceAsyncResponse>("AuthenticationToken must not be null or empty.");
            }

            // Built only after validation passes and starts as succeeded, so an empty absence list
            // returns success with nothing updated.
            var response = new UpdateAbsenceStatusInServiceAsyncResponse()
            {
                UpdatedEmployeeAbsences = new List<CacheEmployeeAbsence>(),
                Succeeded = true
            };

            foreach (var absence in request.EmployeeAbsencesToUpdate)
            {
                try
                {
                    // CompanyId comes from session settings rather than the request, and AbsenceId
                    // takes the text form of the absence ID.
                    var updateEmployeeAbsenceStatusRequest = new UpdateEmployeeAbsenceStatusRequest()
                    {
                        CompanyId = _sessionSettings.CompanyId,
                        AbsenceId = absence.Id.ToString(),
                        Token = request.AuthenticationToken,
                        Status = request.AbsenceStatus,
                    };

                    var updateResult = await _employeeAbsenceOperation.UpdateEmployeeAbsenceStatusAsync(updateEmployeeAbsenceStatusRequest);

                    // Covers a failure reported through the result rather than thrown, so its
                    // message carries no exception text.
                    if (updateResult.Succeeded)
                    {
                        response.UpdatedEmployeeAbsences.Add(absence);
                    }
                    else
                    {
                        response.Succeeded = false;
                        response.Messages.Add($"Employee absence: {absence.Id} with employment ID: {absence.EmploymentId} could not be updated.");
                    }
                }
                catch (Exception e)
                {
                    response.Succeeded = false;
                    response.Messages.Add($"Employee absence: {absence.Id} with employment ID: {absence.EmploymentId} could not updated in the service. " + e.Message);
                }
            }

            return response;
        }
    }
}
