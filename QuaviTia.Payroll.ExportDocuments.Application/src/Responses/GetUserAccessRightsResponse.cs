/*
 * Response listing users' access rights; the UserAccessRights collection starts null until
 * assigned.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using System.Collections.Generic;

namespace QuaviTia.Payroll.ExportDocuments.Application.Responses
{
    public class GetUserAccessRightsResponse : BaseResponse
    {
        public ICollection<UserAccessRights> UserAccessRights { get; set; }
    }
}
