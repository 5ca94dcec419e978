/*
 * Result holding the P60s as OnlineP60 items; the list is created empty so callers can add to it
 * without null checks.
 */
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Application
{
	using QuaviTia.Payroll.Application.Common;
	using System.Collections.Generic;

	public class GetP60UploadDataResponse : BaseResponse
    {
		public GetP60UploadDataResponse()
		{
			P60s = new List<OnlineP60>();
		}

		public ICollection<OnlineP60> P60s { get; set; }
    }
}
