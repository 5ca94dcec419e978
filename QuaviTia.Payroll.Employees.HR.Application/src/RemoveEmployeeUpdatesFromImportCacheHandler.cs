/*
 * Passes the request's employee id list to the update repository in a single RemoveAsync call and
 * turns the outcome into a response. It reports success when the call returns. Any exception
 * becomes a failed response built by BaseResponse.Fail with the exception's message, so the caller
 * gets a response instead of the exception.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class RemoveEmployeeUpdatesFromImportCacheHandler : IRequestHandler<RemoveEmployeeUpdatesFromImportCacheRequest, RemoveEmployeeUpdatesFromImportCacheResponse>
    {
        private readonly IEmployeeUpdateRepository _employeeUpdateRepository;

        public RemoveEmployeeUpdatesFromImportCacheHandler(IEmployeeUpdateRepository employeeUpdateRepository)
        {
            _employeeUpdateRepository = employeeUpdateRepository;
        }

        public async Task<RemoveEmployeeUpdatesFromImportCacheResponse> Handle(RemoveEmployeeUpdatesFromImportCacheRequest request, CancellationToken cancellationToken)
        {
            try
            {
                await _employeeUpdateRepository.RemoveAsync(request.EmployeeIds);
                return new RemoveEmployeeUpdatesFromImportCacheResponse { Succeeded = true };
            }
            catch (Exception ex)
            {
                return BaseResponse.Fail<RemoveEmployeeUpdatesFromImportCacheResponse>(ex.Message);
            }
        }
    }
}
