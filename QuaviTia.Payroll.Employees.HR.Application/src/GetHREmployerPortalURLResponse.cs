/*
 * Portal URL result; HrUrl starts as an empty string rather than null.
 */
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Employees.HR.Application
{
	public class GetHREmployerPortalURLResponse : BaseResponse
	{
		public GetHREmployerPortalURLResponse()
		{
			HrUrl = string.Empty;
		}

		public string HrUrl { get; set; }
	}
}
