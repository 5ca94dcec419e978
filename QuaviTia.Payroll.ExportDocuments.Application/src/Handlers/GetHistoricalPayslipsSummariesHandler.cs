/*
 * Returns historical payslip summaries for a given set of employee references within a date range,
 * wrapped in a response with a success flag and messages. The repository is queried only when
 * references are supplied; otherwise an empty list is returned as a success. A null request or any
 * thrown exception becomes Succeeded false with a message rather than propagating.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using MediatR;

using QuaviTia.Payroll.ExportDocuments.Application.Requests;
using QuaviTia.Payroll.ExportDocuments.Application.Responses;
using QuaviTia.Payroll.ExportDocuments.Domain.Interfaces;

namespace QuaviTia.Payroll.ExportDocuments.Application.Handlers
{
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
                if (request == null)
                {
                    response.Succeeded = false;
                    response.Messages?.Add("Request is null or Reference is invalid");
                    return response;
                }

                List<Domain.Model.HistoricalPayslipsSummaryDetails> payslips;

                // A null or empty reference list skips the repository call entirely. For example,
                // EmployeeReferences = [] gives Payslips = [] and Succeeded = true, not a failure.
                if (request.EmployeeReferences != null && request.EmployeeReferences.Any())
                {
                    // If the repository returns null, ToList throws ArgumentNullException, which
                    // lands in the catch below.
                    payslips = (await _payslipsSummaryRepository.GetByEmployeeReferencesByDatesAsync(request.EmployeeReferences, request.FromDate, request.ToDate)).ToList();
                }
                else
                {
                    payslips = new List<Domain.Model.HistoricalPayslipsSummaryDetails>();
                }

                response.Payslips = payslips;
                response.Succeeded = payslips != null;
            }
            catch (System.Exception e)
            {
                // When the repository call throws, Payslips is never assigned, so the response
                // keeps its default Payslips value alongside the exception message.
                response.Succeeded = false;
                response.Messages?.Add(e.Message);
            }

            return response;
        }
    }
}
