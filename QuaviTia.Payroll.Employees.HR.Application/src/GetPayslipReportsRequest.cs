/*
 * Request for payslip reports that carries only a Historical flag for its handler to read.
 */
namespace QuaviTia.Payroll.Employees.HR.Application
{
	using MediatR;

	public class GetPayslipReportsRequest : IRequest<GetPayslipReportsResponse>
	{
		public GetPayslipReportsRequest(bool historical)
		{
			Historical = historical;
		}

		public bool Historical { get; }
	}
}
