/*
 * Fetches absences from a remote payroll update service for a creation time window and a status
 * filter, passing the caller's authentication token along. Input checks return failed responses
 * before any call is made. Service failures and exceptions also come back as failed responses
 * rather than being thrown.
 */
using MediatR;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Domain;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class GetEmployeeAbsencesFromServiceHandler : IRequestHandler<GetEmployeeAbsencesFromServiceRequest, GetEmployeeAbsencesFromServiceResponse>
    {
        private readonly IPayrollDomainServicesEmployeeUpdateClient _updateService;

        public GetEmployeeAbsencesFromServiceHandler(IPayrollDomainServicesEmployeeUpdateClient updateService)
        {
            _updateService = updateService;
        }

        public async Task<GetEmployeeAbsencesFromServiceResponse> Handle(GetEmployeeAbsencesFromServiceRequest request,
            CancellationToken cancellationToken)
        {
            // The response starts as succeeded, so only the failure paths need to change the flag.
            GetEmployeeAbsencesFromServiceResponse response = new GetEmployeeAbsencesFromServiceResponse
            {
                Succeeded = true
            };

            // A null request or a blank token produces a failure through BaseResponse.Fail without
            // contacting the service.
            if (request == null)
            {
                return BaseResponse.Fail<GetEmployeeAbsencesFromServiceResponse>("Request must not be null.");
            }

            if (string.IsNullOrWhiteSpace(request.AuthenticationToken))
            {
                return BaseResponse.Fail<GetEmployeeAbsencesFromServiceResponse>("AuthenticationToken must not be null or empty.");
            }

            try
            {
                IResult<CacheEmployeeAbsence[]> result = 
                    await _updateService.GetEmployeeAbsencesAsync(
                        request.CreatedFromUtc,
                        request.CreatedToUtc,
                        request.Statuses,
                        request.AuthenticationToken);

                // When the service reports failure, its messages are copied across and
                // ServiceAbsences stays unset.
                if (!result.Succeeded)
                {
                    response.Succeeded = false;
                    response.Messages = result.Messages.ToList();
                    return response;
                }

                // Null data is treated as empty, so a successful response always carries a list,
                // possibly empty, rather than null.
                CacheEmployeeAbsence[] data = result.Data ?? Array.Empty<CacheEmployeeAbsence>();
                response.ServiceAbsences = data.ToList();
            }
            catch (Exception ex)
            {
                return BaseResponse.Fail<GetEmployeeAbsencesFromServiceResponse>(ex.Message);
            }    

            return response;
        }
    }
}
