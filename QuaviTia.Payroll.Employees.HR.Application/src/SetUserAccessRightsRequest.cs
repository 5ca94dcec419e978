/*
 * Request listing access rights to activate and to deactivate; neither list has a setter, so
 * callers fill the empty lists after construction.
 */
using MediatR;
using QuaviTia.Payroll.Employees.HR.Domain;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Application
{
	public class SetUserAccessRightsRequest : IRequest<SetUserAccessRightsResponse>
	{
		public SetUserAccessRightsRequest()
		{
			Activate = new List<AccessRights>();
			Deactivate = new List<AccessRights>();
		}

		public ICollection<AccessRights> Activate { get; }

		public ICollection<AccessRights> Deactivate { get; }
	}
}
