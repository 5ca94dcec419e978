/*
 * Request for the access rights of one user type, narrowed by lists of short user ids and access
 * right kinds; the lists are held by reference, not copied.
 */
using MediatR;
using QuaviTia.Payroll.Employees.HR.Domain;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Application
{
	public class GetUserAccessRightsRequest : IRequest<GetUserAccessRightsResponse>
	{
		public GetUserAccessRightsRequest(UserType type, IList<short> userIds, IList<AccessRightsType> accessRights)
		{
			Type = type;
			UserIds = userIds;
			AccessRights = accessRights;
		}

		public UserType Type { get; }

		public IList<short> UserIds { get; }

		public IList<AccessRightsType> AccessRights { get; }
	}
}
