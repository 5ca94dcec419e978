/*
 * Result listing payslip reports as string pairs; Reports has no setter, so entries are added to
 * the empty list the constructor creates.
 */
namespace QuaviTia.Payroll.Employees.HR.Application
{
	using QuaviTia.Payroll.Application.Common;
	using System.Collections.Generic;

	public class GetPayslipReportsResponse : BaseResponse
	{
		public GetPayslipReportsResponse()
		{
			Reports = new List<KeyValuePair<string, string>>();
		}

		public ICollection<KeyValuePair<string, string>> Reports { get; }
	}
}
