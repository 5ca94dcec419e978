/*
 * Result carrying the UserAccessRights entries found; the collection is null until assigned.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Employees.HR.Domain;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Application
{
	public class GetUserAccessRightsResponse : BaseResponse
	{
		public ICollection<UserAccessRights> UserAccessRights { get; set; }
	}
}
