/*
 * Result of a P60 file upload, with succeeded and failed P60 lists that both start empty.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Employees.HR.Domain;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Application
{
	public class UploadP60FileResponse : BaseResponse
    {
		public List<OnlineP60> SucceededP60s { get; set; } = new List<OnlineP60>();

		public List<OnlineP60> FailedP60s { get; set; } = new List<OnlineP60>();
    }
}
