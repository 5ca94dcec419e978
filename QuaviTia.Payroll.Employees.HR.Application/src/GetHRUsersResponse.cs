/*
 * Result listing HR users; the list starts empty, so readers never see null unless it is
 * reassigned.
 */
namespace QuaviTia.Payroll.Employees.HR.Application
{
	using QuaviTia.Payroll.Application.Common;
	using Domain;
	using System.Collections.Generic;

	public class GetHRUsersResponse : BaseResponse
	{
		public GetHRUsersResponse()
		{
			HRUsers = new List<HRUser>();
		}

		public ICollection<HRUser> HRUsers { get; set; }
	}
}
