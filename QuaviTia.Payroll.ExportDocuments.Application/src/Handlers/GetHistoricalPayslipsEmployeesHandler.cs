/*
 * Returns the historical payslip employees whose records fall in the request's date range, wrapped
 * in a response with a success flag and messages. The handler reads FromDate and ToDate from the
 * request, asks the repository for matches and copies them into the response. A null request or
 * any thrown exception becomes Succeeded false plus a message, so callers get a response instead
 * of an exception.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using MediatR;

using QuaviTia.Payroll.ExportDocuments.Application.Requests;
using QuaviTia.Payroll.ExportDocuments.Application.Responses;
using QuaviTia.Payroll.ExportDocuments.Domain.Interfaces;

namespace QuaviTia.Payroll.ExportDocuments.Application.Handlers
{
    public class GetHistoricalPayslipsEmployeesHandler : IRequestHandler<GetHistoricalPayslipsEmployeesRequest, GetHistoricalPayslipsEmployeesResponse>
    {
        private readonly IHistoricalPayslipsEmployeeRepository _payslipsEmployeeRepository;

        public GetHistoricalPayslipsEmployeesHandler(IHistoricalPayslipsEmployeeRepository payslipsEmployeeRepository)
        {
            _payslipsEmployeeRepository = payslipsEmployeeRepository;
        }

        public async Task<GetHistoricalPayslipsEmployeesResponse> Handle(GetHistoricalPayslipsEmployeesRequest request, CancellationToken cancellationToken)
        {
            var response = new GetHistoricalPayslipsEmployeesResponse();

            try
            {
                // A null request returns early. Because of the ?. call, the message is recorded
                // only when the response's Messages collection is non-null.
                if (request == null)
                {
                    response.Succeeded = false;
                    response.Messages?.Add("Request is null or Reference is invalid");
                    return response;
                }

                // ToList materializes the repository result. If the repository returns null,
                // ToList throws ArgumentNullException, and the catch below turns that into a
                // failed response.
                var employees = (await _payslipsEmployeeRepository.GetAllByDatesAsync(request.FromDate, request.ToDate)).ToList();

                response.Employees = employees;
                response.Succeeded = employees != null;
            }
            catch (System.Exception e)
            {
                response.Succeeded = false;
                response.Messages?.Add(e.Message);
            }

            return response;
        }
    }
}
