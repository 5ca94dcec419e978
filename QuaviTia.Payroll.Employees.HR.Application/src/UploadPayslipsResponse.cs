/*
 * Result of uploading payslips, holding the payslip list and an UploadPayslipState; both are
 * created at construction, so neither starts null.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Employees.HR.Domain;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Application
{
	public class UploadPayslipsResponse : BaseResponse
	{
		public List<OnlinePayslip> Payslips { get; set; } = new List<OnlinePayslip>();

		public UploadPayslipState PayslipStates { get; set; } = new UploadPayslipState();
	}
}
