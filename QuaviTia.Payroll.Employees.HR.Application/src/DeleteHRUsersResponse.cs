/*
 * Result of deleting HR users; unlike the create result, both lists stay null until assigned.
 */
using QuaviTia.Payroll.Application.Common;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Application
{
	public class DeleteHRUsersResponse : BaseResponse
	{
		public ICollection<string> DeletedUsers { get; set; }

		public ICollection<string> FailedUsers { get; set; }
	}
}
