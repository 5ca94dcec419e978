/*
 * Response listing one company's HR users; HRUsers starts as an empty list, so an empty result
 * needs no null check.
 */
namespace QuaviTia.Payroll.ExportDocuments.Application.Responses
{
    using QuaviTia.Payroll.Application.Common;
    using QuaviTia.Payroll.ExportDocuments.Domain.Model;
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
