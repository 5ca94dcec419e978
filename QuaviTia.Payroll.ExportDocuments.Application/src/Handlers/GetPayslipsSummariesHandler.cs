/*
 * Answers a MediatR request for payslip summaries by reading them from a repository, either
 * filtered by the requested employee references or all of them, and returns the list, a success
 * flag and any error messages in a response object instead of throwing.
 */
using System;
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
    public class GetPayslipsSummariesHandler : IRequestHandler<GetPayslipsSummariesRequest, GetPayslipsSummariesResponse>
    {
        private readonly IPayslipsSummaryRepository _payslipsSummaryRepository;
        public GetPayslipsSummariesHandler(IPayslipsSummaryRepository payslipsSummaryRepository)
        {
            _payslipsSummaryRepository = payslipsSummaryRepository;
        }

        public async Task<GetPayslipsSummariesResponse> Handle(GetPayslipsSummariesRequest request, CancellationToken cancellationToken)
        {
            var result = new GetPayslipsSummariesResponse();
            try
            {
                // A null request is reported through the response; the message is added only if
                // the response's Messages list is not null.
                if (request == null)
                {
                    result.Succeeded = false;
                    result.Messages?.Add("Request is null or Reference is invalid");
                    return result;
                }

                IList<Domain.Model.PayslipsSummaryDetails> payslipsSummaries = null;
                // A null or empty reference list means no filter, so every summary is fetched.
                if (request.EmployeeReferences != null && request.EmployeeReferences.Any())
                {
                    payslipsSummaries = (await _payslipsSummaryRepository.GetByEmployeeReferencesAsync(request.EmployeeReferences)).ToList();
                }
                else
                {
                    payslipsSummaries = (await _payslipsSummaryRepository.GetAllAsync()).ToList();                    
                }

                result.Payslips = payslipsSummaries;
                // An empty list still counts as success.
                result.Succeeded = payslipsSummaries != null;
            }
            catch (Exception ex)
            {
                result.Succeeded = false;
                // The inner exception's message is preferred when present, so wrapped repository
                // errors report their underlying cause.
                result.Messages?.Add(ex.InnerException?.Message ?? ex.Message);
            }

            return result;
        }
    }
}
