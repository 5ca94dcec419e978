/*
 * A MediatR request naming HR users to delete by Guid, together with the company id and the
 * caller's authentication token, all set once in the constructor.
 */
using MediatR;
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class DeleteHRUsersRequest : IRequest<DeleteHRUsersResponse>
    {
        public DeleteHRUsersRequest(List<Guid> userIds, string companyId, string token)
        {
            this.CompanyId = companyId;
            this.UserIds = userIds;
            this.AuthenticationToken = token;
        }

        public string CompanyId { get; }

        public string AuthenticationToken { get; }
        public List<Guid> UserIds { get; }
    }
}
