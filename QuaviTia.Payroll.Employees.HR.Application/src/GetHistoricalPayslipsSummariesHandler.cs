/*
 * Fetches historical payslip summaries for a list of employee references within the request's date
 * range and returns them in a MediatR response. The repository is queried only when at least one
 * reference is supplied; otherwise the handler answers with an empty list and success. A null
 * request or any exception becomes Succeeded false with a message when Messages exists.
 */
using MediatR;
using QuaviTia.Payroll.Employees.HR.Domain;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    /// <summary>
    /// Handler for retrieving Historical Payslips.
    /// </summary>
    public class GetHistoricalPayslipsSummariesHandler : IRequestHandler<GetHistoricalPayslipsSummariesRequest, GetHistoricalPayslipsSummariesResponse>
    {
        private readonly IHistoricalPayslipsSummaryRepository _payslipsSummaryRepository;

        public GetHistoricalPayslipsSummariesHandler(IHistoricalPayslipsSummaryRepository payslipsSummaryRepository)
        {
            _payslipsSummaryRepository = payslipsSummaryRepository;
        }

        public async Task<GetHistoricalPayslipsSummariesResponse> Handle(GetHistoricalPayslipsSummariesRequest request, CancellationToken cancellationToken)
        {
            var response = new GetHistoricalPayslipsSummariesResponse();
            try
            {
                // Validate the request
                if (request == null)
                {
                    response.Succeeded = false;
                    response.Messages?.Add("Request is null or Reference is invalid");
                    return response;
                }

                List<HistoricalPayslipsSummaryDetails> payslips;

                // A null or empty reference list skips the repository call entirely: for example,
                // no references with any dates gives Payslips as an empty list and Succeeded true.
                if (request.EmployeeReferences != null && request.EmployeeReferences.Any())
                {
                    payslips = (await _payslipsSummaryRepository.GetByEmployeeReferencesByDatesAsync(request.EmployeeReferences,
                       request.FromDate, request.ToDate)).ToList();
                }
                else
                {
                    payslips = new();
                }

                response.Payslips = payslips;
                response.Succeeded = (payslips != null);
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                // Only the top-level exception message is recorded, unlike the inner-message
                // preference used when looking up employees from payroll.
                response.Messages?.Add(ex.Message);
            }

            return response;
        }
    }
}
