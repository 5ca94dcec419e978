using System.Collections.Generic;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Application
{
	/// <summary>
	/// Splits payslips by outcome; both lists start empty.
	/// </summary>
	public class UploadPayslipFileResponse : BaseResponse
	{
		public List<OnlinePayslip> SucceededPayslips { get; set; } = new List<OnlinePayslip>();

		public List<OnlinePayslip> FailedPayslips { get; set; } = new List<OnlinePayslip>();
	}
}
