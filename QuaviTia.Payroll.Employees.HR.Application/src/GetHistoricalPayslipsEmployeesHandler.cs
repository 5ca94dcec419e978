/*
 * Fetches historical payslip employee records from the repository for the request's FromDate and
 * ToDate and returns them as a list in a MediatR response. A null request or any exception becomes
 * a response with Succeeded false and, when the response's Messages collection exists, a message.
 */
using MediatR;
using QuaviTia.Payroll.Employees.HR.Domain;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    /// <summary>
    /// Handler for retrieving Historical Payslips.
    /// </summary>
    public class GetHistoricalPayslipsEmployeesHandler : IRequestHandler<GetHistoricalPayslipsEmployeesRequest, GetHistoricalPayslipsEmployeesResponse>
    {
        private readonly IHistoricalPayslipsEmployeeRepository _payslipsEmployeeRepository;

        public GetHistoricalPayslipsEmployeesHandler(IHistoricalPayslipsEmployeeRepository payslipsEmployeeRepository)
        {
            // There is no null check here, so a missing repository shows up as an exception inside
            // Handle, which the catch block turns into a failure response.
            _payslipsEmployeeRepository = payslipsEmployeeRepository;
        }

        public async Task<GetHistoricalPayslipsEmployeesResponse> Handle(GetHistoricalPayslipsEmployeesRequest request, CancellationToken cancellationToken)
        {
            var response = new GetHistoricalPayslipsEmployeesResponse();
            try
            {
                // Validate the request
                if (request == null)
                {
                    response.Succeeded = false;
                    // The null-conditional call drops the message without notice if Messages is
                    // null, leaving only Succeeded false to signal the problem.
                    response.Messages?.Add("Request is null or Reference is invalid");
                    return response;
                }

                var employees = (await _payslipsEmployeeRepository.GetAllByDatesAsync(request.FromDate, request.ToDate)).ToList();
                response.Employees = employees;
                response.Succeeded = employees != null;
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                response.Messages?.Add(ex.Message);
            }

            return response;
        }
    }
}
