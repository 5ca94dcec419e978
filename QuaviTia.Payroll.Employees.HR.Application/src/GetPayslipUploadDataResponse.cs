/*
 * Result carrying payslips as OnlinePayslip items; the collection is null until a handler assigns
 * it.
 */
namespace QuaviTia.Payroll.Employees.HR.Application
{
	using Domain;
	using QuaviTia.Payroll.Application.Common;
	using System.Collections.Generic;

	public class GetPayslipUploadDataResponse : BaseResponse
    {
        public ICollection<OnlinePayslip> Payslips { get; set; }
    }
}
