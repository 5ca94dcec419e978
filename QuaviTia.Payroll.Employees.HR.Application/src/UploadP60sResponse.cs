/*
 * Result of uploading P60s, holding the P60 list and an UploadP60State; both are created at
 * construction, so neither starts null.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Employees.HR.Domain;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Application
{
	public class UploadP60sResponse : BaseResponse
    {
		public List<OnlineP60> P60s { get; set; } = new List<OnlineP60>();

		public UploadP60State P60States { get; set; } = new UploadP60State();
    }
}
