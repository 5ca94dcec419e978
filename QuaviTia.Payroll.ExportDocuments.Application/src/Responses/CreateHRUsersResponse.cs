/*
 * Outcome of creating HR users, listing addresses added and addresses that failed. Both lists
 * start empty rather than null.
 */
namespace QuaviTia.Payroll.ExportDocuments.Application.Responses
{
    using QuaviTia.Payroll.Application.Common;
    using System.Collections.Generic;

    public class CreateHRUsersResponse : BaseResponse
    {
        public CreateHRUsersResponse()
        {
            AddedUsers = new List<string>();
            FailedUsers = new List<string>();
        }

        public ICollection<string> AddedUsers { get; set; }

        public ICollection<string> FailedUsers { get; set; }
    }
}
