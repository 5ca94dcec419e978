/*
 * Handles a MediatR request that removes employments, identified by employee reference, for one
 * company. After validating the request it reads every employment once. For each matched
 * employment it removes the services and then the employment itself. It then polls with a doubling
 * delay until the removed employments are reported gone or the wait limit is reached. Only
 * employments the poll confirms absent count as deleted; references not found, and employments
 * still present when polling stops, are reported as failed and clear Succeeded.
 */
using MediatR;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    /// <summary>
    /// Handler for processing a Delete Service Employments request.
    /// </summary>
    public class DeleteServiceEmploymentsHandler : IRequestHandler<DeleteServiceEmploymentsRequest, DeleteServiceEmploymentsResponse>
    {
        private readonly IExportDocumentsEmployeeOperations _operations;
        private readonly ILogger _logger;
        /// <summary>
        /// Poll delays are in milliseconds. The delay starts at 500 and doubles each round, and
        /// polling stops once the summed delay reaches 7000; see WaitForEmploymentsToBeDeleted.
        /// </summary>
        private const int InitialWaitTime = 500;
        private const int MaxWaitTime = 7000;




        public DeleteServiceEmploymentsHandler(IExportDocumentsEmployeeOperations operations, ISessionSettings sessionSettings, ILogger logger)
        {
            _operations = operations ?? throw new ArgumentNullException(nameof(operations));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        /// <summary>
        /// Handles the deletion of Service Employments for a given request.
        /// </summary>
        public async Task<DeleteServiceEmploymentsResponse> Handle(DeleteServiceEmploymentsRequest request, CancellationToken cancellationToken)
        {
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

            // Created before the try so the catch can mark failure and return whatever lists were
            // filled before the exception.
            var response = new DeleteServiceEmploymentsResponse
            {
                Succeeded = true,
                DeletedEmployments = new List<string>(),
                FailedToDeleteEmployments = new List<string>()
            };

            try
            {
                // Get all service employment entries
                IResult<IReadOnlyCollection<EmploymentDto>> employmentsResult = await _operations.GetAllEmploymentsAsync(request.AuthenticationToken, request.CompanyId);

                // Remove each service employment
                foreach (int reference in request.EmployeeReferences)
                {
                    // Only the first employment with this reference is handled.
                    var employmentResult = employmentsResult.Data.FirstOrDefault(x => x.EmployeeReference == reference);
                    if (employmentResult == null)
                    {
                        response.Messages.Add($"Employee reference {reference} not found");
                        continue;
                    }

                    // Services are removed before the employment itself. The results of these
                    // calls are not inspected; success is decided later by polling.
                    foreach (var serviceType in employmentResult.Services)
                    {
                        await _operations.RemoveEmploymentServiceAsync(employmentResult, serviceType, request.AuthenticationToken, request.CompanyId);
                    }

                    await _operations.RemoveEmploymentAsync(employmentResult, request.AuthenticationToken, request.CompanyId);
                }

                // Verify that the removed service employments have been deleted
                var employmentsToDelete = employmentsResult.Data.Where(e => request.EmployeeReferences.Contains(e.EmployeeReference)).ToList();
                var serviceEmploymentsDeleted = await WaitForEmploymentsToBeDeleted(_operations, request.CompanyId, request.AuthenticationToken, employmentsToDelete);

                // Return which were deleted and which were not
                foreach (var employment in employmentsToDelete)
                {
                    // Matched by EmploymentId, since the poll returns the same EmploymentDto
                    // entries it was given.
                    if (serviceEmploymentsDeleted.Any(e => e.EmploymentId == employment.EmploymentId))
                    {
                        response.DeletedEmployments.Add(employment.EmployeeReference.ToString());
                    }
                    else
                    {
                        response.FailedToDeleteEmployments.Add(employment.EmployeeReference.ToString());
                        response.Succeeded = false;
                    }
                }

                // Add invalid employees to failed to delete
                var invalidEmployees = request.EmployeeReferences.Except(employmentsToDelete.Select(e => e.EmployeeReference));
                foreach (var invalidEmployee in invalidEmployees)
                {
                    response.FailedToDeleteEmployments.Add(invalidEmployee.ToString());
                    response.Messages.Add($"Employee reference {invalidEmployee} not found");
                    response.Succeeded = false;
                }

            }
            catch (Exception ex)
            {
                // The lists keep any entries added before the exception.
                response.Succeeded = false;
                response.Messages.Add(ex.Message);
            }

            return response;
        }

        /// <summary>
        /// Regularly check for the removed service employments and return when they have been deleted
        /// </summary>

        private static async Task<List<EmploymentDto>> WaitForEmploymentsToBeDeleted(IExportDocumentsEmployeeOperations operations, string companyId,
            string accessToken, IEnumerable<EmploymentDto> serviceEmployeesToDelete)
        {
            // Trace: delays of 500, 1000, 2000 and 4000 ms bring timeWaited to 500, 1500, 3500 and
            // 7500. After the fourth check, 7500 is no longer below MaxWaitTime, so there are at
            // most four rounds and about 7.5 s of delay.
            var serviceEmployeesDeleted = new List<EmploymentDto>();
            var timeWaited = 0;
            var timeToWait = InitialWaitTime;

            while (timeWaited < MaxWaitTime)
            {
                // Only employments not yet confirmed gone are polled again. When none remain, the
                // loop ends without sleeping again.
                var remainingDtos = serviceEmployeesToDelete.Where(dto => !serviceEmployeesDeleted.Any(deleted => deleted.EmploymentId == dto.EmploymentId)).ToList();

                if (!remainingDtos.Any())
                {
                    break;
                }

                // The delay comes before each check, so the first check happens 500 ms after the
                // removals.
                await Task.Delay(timeToWait);

                timeWaited += timeToWait;

                foreach (var dto in remainingDtos)
                {
                    var doesEmploymentExistResult = await operations.DoesEmploymentExistAsync(dto, accessToken, companyId);
                    // Data false means the employment no longer exists, and it is then left out of
                    // later rounds.
                    if (!doesEmploymentExistResult.Data)
                    {
                        serviceEmployeesDeleted.Add(dto);
                    }
                }

                timeToWait *= 2;
            }

            // Holds only employments seen as absent; the caller reports the rest as failed.
            return serviceEmployeesDeleted;
        }
    }
}
