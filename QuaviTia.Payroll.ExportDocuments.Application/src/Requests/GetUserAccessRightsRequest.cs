/*
 * Query for access rights, naming a user type, the user ids and the access right types of
 * interest. The constructor keeps both lists by reference as mutable IList instances.
 */
namespace QuaviTia.Payroll.ExportDocuments.Application.Requests
{
    using MediatR;
    using QuaviTia.Payroll.ExportDocuments.Application.Responses;
    using QuaviTia.Payroll.ExportDocuments.Domain;
    using System.Collections.Generic;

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
