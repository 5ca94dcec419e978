/*
 * Writes each employee in the request through the online reports repository, one at a time and in
 * request order. It reports success only if every UpdateAsync call returned 1, and a bad result
 * does not stop the loop.
 */
using MediatR;
using QuaviTia.Payroll.Employees.HR.Domain;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class SetOnlineReportsEmployeesHandler : IRequestHandler<SetOnlineReportsEmployeesRequest, SetOnlineReportsEmployeesResponse>
    {

        private readonly IOnlineReportsEmployeeRepository _onlineReportsEmployeesRepository;

        public SetOnlineReportsEmployeesHandler(IOnlineReportsEmployeeRepository onlineReportsEmployeesRepository)
        {
            _onlineReportsEmployeesRepository = onlineReportsEmployeesRepository;
        }

        public async Task<SetOnlineReportsEmployeesResponse> Handle(SetOnlineReportsEmployeesRequest request, CancellationToken cancellationToken)
        {
            var response = new SetOnlineReportsEmployeesResponse();

            try
            {
                // The null check runs first, so Employees is never read on a null request. An
                // empty list counts as a failure, not a no-op.
                if (request == null || request.Employees.Any() == false)
                {
                    response.Succeeded = false;
                    response.Messages?.Add("Request is null or Reference is invalid");
                    return response;
                }

                response.Succeeded = true;

                foreach (var employee in request.Employees)
                {
                    var result = await _onlineReportsEmployeesRepository.UpdateAsync(employee);
                    // Any count other than 1 marks the whole response as failed, but later
                    // employees are still updated. For three employees where the second returns 0,
                    // all three are attempted and Succeeded ends false.
                    if (result != 1)
                    {
                        response.Succeeded = false;
                    }
                }

                return response;
            }
            catch (Exception ex)
            {
                // An exception stops the loop. Updates already made stay in place, and the
                // response carries the exception message.
                response.Succeeded = false;
                response.Messages?.Add(ex.Message);
            }

            return response;
        }
    }
}
