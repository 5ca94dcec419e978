/*
 * Answers a MediatR request for payslip summaries by fetching only the listed employees' summaries
 * from the repository, or all summaries when no references are given, and returning them as a list
 * in a response. A null request or any exception does not reach the caller; it yields Succeeded
 * set to false with a message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Application
{
	public class GetPayslipsSummariesHandler : MediatR.IRequestHandler<GetPayslipsSummariesRequest, GetPayslipsSummariesResponse>
	{
		private readonly IPayslipsSummaryRepository _payslipsSummaryRepository;

		public GetPayslipsSummariesHandler(IPayslipsSummaryRepository payslipsSummaryRepository)
		{
			_payslipsSummaryRepository = payslipsSummaryRepository;
		}

		public async Task<GetPayslipsSummariesResponse> Handle(GetPayslipsSummariesRequest request,
			CancellationToken cancellationToken)
		{
			var response = new GetPayslipsSummariesResponse();

			try
			{
				if (request == null)
				{
					response.Succeeded = false;
					response.Messages?.Add("Request is null or Reference is invalid");
					return response;
				}

				IList<PayslipsSummaryDetails> payslips = null;

				// An empty reference list is treated like a missing one, so it returns every
				// summary rather than none.
				if (request.EmployeeReferences != null && request.EmployeeReferences.Any())
				{
					payslips = (await _payslipsSummaryRepository.GetByEmployeeReferencesAsync(request.EmployeeReferences)).ToList();
				}
				else
				{
					payslips = (await _payslipsSummaryRepository.GetAllAsync()).ToList();
				}

				response.Payslips = payslips;

				response.Succeeded = (payslips != null);
			}
			catch (Exception e)
			{
				response.Succeeded = false;
				// The inner exception's message is used when there is one, so a wrapped error
				// reports its underlying cause.
				response.Messages?.Add(e.InnerException?.Message ?? e.Message);
			}

			return response;
		}
	}
}
