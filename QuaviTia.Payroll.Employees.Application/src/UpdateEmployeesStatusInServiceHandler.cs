using MediatR;
using QuaviTia.Payroll.Common;
using QuaviTia.Services.WebServices.Interfaces;
using QuaviTia.Services.WebServices.Interfaces.Dto;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.Application
{
    /// <summary>
    /// Sets the status of each employee update on the self-service under the session's company.
    /// </summary>
    public class UpdateEmployeesStatusInServiceHandler : IRequestHandler<UpdateEmployeesStatusInServiceRequest, UpdateEmployeesStatusInServiceResponse>
    {
        private readonly IEssEmployeeUpdateOperations _essEmployeeUpdateOps;
        private readonly ISessionSettings _sessionSettings;

        public UpdateEmployeesStatusInServiceHandler(IEssEmployeeUpdateOperations essEmployeeUpdateOps, ISessionSettings sessionSettings)
        {
            _essEmployeeUpdateOps = essEmployeeUpdateOps;
            _sessionSettings = sessionSettings;
        }

        /// <summary>
        /// Statuses are sent one at a time; a failed one does not stop the rest, and any failure
        /// fails the response with the service's messages. An exception stops the loop, and the
        /// statuses already sent stay applied.
        /// </summary>
        public async Task<UpdateEmployeesStatusInServiceResponse> Handle(UpdateEmployeesStatusInServiceRequest request, CancellationToken cancellationToken)
        {
            var response = new UpdateEmployeesStatusInServiceResponse();
            try
            {
                var failed = false;
                if (request.Statuses != null)
                {
                    foreach (var status in request.Statuses)
                    {
                        var result = await _essEmployeeUpdateOps.UpdateEmployee(new EssEmployeeUpdateStatusRequest
                        {
                            CompanyId = _sessionSettings.CompanyId,
                            Token = request.AuthenticationToken,
                            EmployeeUpdateId = status.StarterLeaverId,
                            Status = status.Status,
                            RejectNote = status.RejectNote
                        });

                        if (!result.Succeeded)
                        {
                            failed = true;
                            response.Messages.AddRange(result.Messages ?? Enumerable.Empty<string>());
                        }
                    }
                }

                response.Succeeded = !failed;
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                response.Messages.Add(ex.Message);
            }

            return response;
        }
    }
}
