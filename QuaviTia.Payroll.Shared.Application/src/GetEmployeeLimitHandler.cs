/*
 * Asks the licencing service for the employee count limit of the account and serial number in the
 * request. A successful call returns the limit. Any exception gives a failed response with its
 * message, and EmployeeLimit stays at 0.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using QuaviTia.Services.Licencing.Interfaces;

namespace QuaviTia.Payroll.Shared.Application
{
    public class GetEmployeeLimitHandler : IRequestHandler<GetEmployeeLimitRequest, GetEmployeeLimitResponse>
    {
        private readonly ILicencingService _licencingService;

        public GetEmployeeLimitHandler(ILicencingService licencingService)
        {
            _licencingService = licencingService;
        }

        public async Task<GetEmployeeLimitResponse> Handle(GetEmployeeLimitRequest request, CancellationToken cancellationToken)
        {
            try
            {
                // Account info and serial number are passed on as given, with no check here for
                // null or empty values.
                var employeeCountLimit = await _licencingService.EmployeeCountAsync(request.AccountInfo, request.SerialNumber);
                return new GetEmployeeLimitResponse { Succeeded = true, EmployeeLimit = employeeCountLimit };
            }
            catch (Exception ex)
            {
                var response = new GetEmployeeLimitResponse { Succeeded = false };
                // Because of the null-conditional call, no message is added if Messages is null.
                response.Messages?.Add(ex.Message);
                return response;
            }
        }
    }
}
