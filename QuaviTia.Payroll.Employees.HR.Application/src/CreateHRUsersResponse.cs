/*
 * Result of creating HR users: each user string goes into the added, failed or skipped list, and
 * all three start empty so entries can be added without null checks.
 */
namespace QuaviTia.Payroll.Employees.HR.Application
{
	using QuaviTia.Payroll.Application.Common;
	using System.Collections.Generic;

	public class CreateHRUsersResponse : BaseResponse
	{
		public CreateHRUsersResponse()
		{
			AddedUsers = new List<string>();
			FailedUsers = new List<string>();
			SkippedUsers = new List<string>();
		}

		public ICollection<string> AddedUsers { get; set; }

		public ICollection<string> FailedUsers { get; set; }

		public ICollection<string> SkippedUsers { get; set; }
	}
}
