/*
 * Outcome of deleting HR users; no constructor fills the two lists, so both start null.
 */
namespace QuaviTia.Payroll.ExportDocuments.Application.Responses
{
    using QuaviTia.Payroll.Application.Common;
    using System.Collections.Generic;

    public class DeleteHRUsersResponse : BaseResponse
    {
        public ICollection<string> AddedUsers { get; set; }
        public ICollection<string> FailedUsers { get; set; }
    }
}
