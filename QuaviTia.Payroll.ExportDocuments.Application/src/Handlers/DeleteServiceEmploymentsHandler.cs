/*
 * Deletes the employments of the requested employees through the employee web operations and
 * reports which ones were confirmed gone. Handle validates the request, reads all employments of
 * the company once, removes each matched employment's services and then the employment, and passes
 * the matched set to WaitForEmploymentsToBeDeleted. That helper polls each pending employment with
 * growing delays until none remain or the time budget runs out. Handle then sorts the requested
 * references into deleted and failed lists from the helper's result.
 */
using MediatR;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ExportDocuments.Application.Requests;
using QuaviTia.Payroll.ExportDocuments.Application.Responses;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Interfaces;
using QuaviTia.Payroll.Application.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.ExportDocuments.Application.Handlers
{
#pragma warning disable CS1591
    // Handlers do not need documentation
    public class DeleteServiceEmploymentsHandler : IRequestHandler<DeleteServiceEmploymentsRequest,
            DeleteServiceEmploymentsResponse>
    {
        private readonly IExportDocumentsEmployeeOperations _operations;
        private readonly ILogger _logger;
        /// <summary>
        /// Polling delays are in milliseconds. The first wait is 500, each later wait doubles, and
        /// polling stops once the total waited reaches MaxWaitTime. Traced: waits of 500, 1000,
        /// 2000 and 4000 give running totals of 500, 1500, 3500 and 7500, so there are at most four
        /// rounds and 7.5 seconds of delay.
        /// </summary>
        private const int InitialWaitTime = 500;
        private const int MaxWaitTime = 7000;

        public DeleteServiceEmploymentsHandler(IExportDocumentsEmployeeOperations operations, ISessionSettings sessionSettings, ILogger logger)
        {
            _operations = operations ?? throw new ArgumentNullException(nameof(operations));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        public async Task<DeleteServiceEmploymentsResponse> Handle(DeleteServiceEmploymentsRequest request, CancellationToken cancellationToken)
        {
            // The checks run in this order, and the first failure returns a failed response
            // without calling any web operation.
            if (request == null)
            {
                _logger.LogWarning("DeleteServiceEmploymentsHandler: Request must not be null.");
                return BaseResponse.Fail<DeleteServiceEmploymentsResponse>("Request must not be null.");
            }

            if (string.IsNullOrWhiteSpace(request.CompanyId))
            {
                _logger.LogWarning("DeleteServiceEmploymentsHandler: CompanyId must not be null or empty.");
                return BaseResponse.Fail<DeleteServiceEmploymentsResponse>("CompanyId must not be null or empty.");
            }

            if (string.IsNullOrWhiteSpace(request.AuthenticationToken))
            {
                _logger.LogWarning("DeleteServiceEmploymentsHandler: AuthenticationToken must not be null or empty.");
                return BaseResponse.Fail<DeleteServiceEmploymentsResponse>("AuthenticationToken must not be null or empty.");
            }

            if (request.EmployeeReferences == null || !request.EmployeeReferences.Any())
            {
                _logger.LogWarning("DeleteServiceEmploymentsHandler: EmployeeReferences must not be null or empty.");
                return BaseResponse.Fail<DeleteServiceEmploymentsResponse>("EmployeeReferences must not be null or empty.");
            }

            // The response starts as a success with empty lists. Any failed deletion, unknown
            // reference or exception below sets Succeeded to false.
            var response = new DeleteServiceEmploymentsResponse()
            {
                Succeeded = true,
                DeletedEmployments = new List<string>(),
                FailedToDeleteEmployments = new List<string>(),
            };

            try
            {
                // This is one fetch for the whole company. Every lookup below, including the list
                // passed to the poller, works on this snapshot, so the removals do not change it.
                var employmentsResult = await _operations.GetAllEmploymentsAsync(request.AuthenticationToken, request.CompanyId);

                //find employments by employee references remove employment service and employee
                foreach (var reference in request.EmployeeReferences)
                {
                    // Only the first employment with a matching reference is removed here. An
                    // unknown reference is noted and skipped.
                    var employmentResult = employmentsResult.Data.FirstOrDefault(x => x.EmployeeReference == reference);
                    if (employmentResult == null)
                    {
                        response.Messages.Add($"Employee reference {reference} not found");
                        continue;
                    }

                    // Each service is removed before the employment itself, one awaited call at a
                    // time.
                    foreach (var service in employmentResult.Services)
                    {
                        await _operations.RemoveEmploymentServiceAsync(employmentResult, service, request.AuthenticationToken, request.CompanyId);
                    }

                    await _operations.RemoveEmploymentAsync(employmentResult, request.AuthenticationToken, request.CompanyId);
                }

                // This list holds every employment in the snapshot whose reference was requested;
                // these are the ones checked for deletion.
                var employmentsToDelete =
                    employmentsResult.Data.Where(e => request.EmployeeReferences.Contains(e.EmployeeReference)).ToList();

                var deletedEmployments = await WaitForEmploymentsToBeDeleted(_operations, request.CompanyId, request.AuthenticationToken, employmentsToDelete);

                foreach (var employment in employmentsToDelete)
                {
                    // An employment counts as deleted only if the poller saw it missing, matched
                    // by EmploymentId. The rest, including any still present when time ran out, go
                    // to the failed list.
                    if (deletedEmployments.Any(e => e.EmploymentId == employment.EmploymentId))
                    {
                        response.DeletedEmployments.Add(employment.EmployeeReference.ToString());
                    }
                    else
                    {
                        response.FailedToDeleteEmployments.Add(employment.EmployeeReference.ToString());
                        response.Succeeded = false;
                    }
                }

                // References that matched no employment in the snapshot are reported as failed,
                // with a not-found message.
                var notFoundEmployments = request.EmployeeReferences.Except(employmentsToDelete.Select(e => e.EmployeeReference));
                foreach (var employeeReference in notFoundEmployments)
                {
                    response.FailedToDeleteEmployments.Add(employeeReference.ToString());
                    response.Messages.Add($"Employee reference {employeeReference} not found");
                    response.Succeeded = false;
                }
            }
            catch (Exception ex)
            {
                // An exception can come after some removals were already made. The lists keep
                // whatever was added before it.
                response.Succeeded = false;
                response.Messages.Add(ex.Message);
            }

            return response;
        }

        /// <summary>
        /// Returns the subset of serviceEmployeesToDelete that DoesEmploymentExistAsync reported as
        /// no longer existing. Each round checks only the ones not yet seen gone.
        /// </summary>
        private static async Task<List<EmploymentDto>> WaitForEmploymentsToBeDeleted(IExportDocumentsEmployeeOperations operations, string companyId, string accessToken, IEnumerable<EmploymentDto> serviceEmployeesToDelete)
        {
            var serviceEmployeesDeleted = new List<EmploymentDto>();
            var timeWaited = 0;

            var timeToWait = InitialWaitTime;

            while (timeWaited < MaxWaitTime)
            {
                // This list is recomputed each round from the confirmed list, so an employment
                // seen gone is not checked again. When none remain, the loop ends before waiting.
                var remainingDtos = serviceEmployeesToDelete
                    .Where(dto => !serviceEmployeesDeleted.Any(deleted => deleted.EmploymentId == dto.EmploymentId)).ToList();

                if (!remainingDtos.Any())
                {
                    break;
                }

                // The wait comes before each round of checks, so even the first check happens at
                // least 500 ms after the removals.
                await Task.Delay(timeToWait);

                timeWaited += timeToWait;
                foreach (var dto in remainingDtos)
                {
                    var existsResult = await operations.DoesEmploymentExistAsync(dto, accessToken, companyId);

                    var exists = existsResult.Data;
                    // A false Data means the employment was not found, which counts as deleted.
                    if (!exists)
                        serviceEmployeesDeleted.Add(dto);
                }

                timeToWait *= 2;
            }

            return serviceEmployeesDeleted;
        }
    }
#pragma warning restore CS1591
}
