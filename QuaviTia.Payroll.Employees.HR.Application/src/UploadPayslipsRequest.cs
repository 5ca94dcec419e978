/*
 * Request to upload a list of online payslips with an authentication token; Payslips has a setter,
 * so the list may be replaced after construction.
 */
using MediatR;
using QuaviTia.Payroll.Employees.HR.Domain;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Application
{
	public class UploadPayslipsRequest : IRequest<UploadPayslipsResponse>
	{
		public UploadPayslipsRequest(List<OnlinePayslip> payslips, string token)
		{
			AuthenticationToken = token;
			Payslips = payslips;
		}

		public string AuthenticationToken { get; }

		public List<OnlinePayslip> Payslips { get; set; }
	}
}
