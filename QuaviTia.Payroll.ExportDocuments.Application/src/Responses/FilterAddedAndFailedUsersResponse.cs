namespace QuaviTia.Payroll.ExportDocuments.Application.Responses
{
    using QuaviTia.Payroll.Application.Common;
    using System.Collections.Generic;

    /// <summary>
    /// The added users and the failed users that were not added after all. A filter that matched
    /// nothing to filter still succeeds.
    /// </summary>
    public class FilterAddedAndFailedUsersResponse : BaseResponse
    {
        public FilterAddedAndFailedUsersResponse()
        {
            Succeeded = true;
            AddedUsers = new List<string>();
            FailedUsers = new List<string>();
        }

        public ICollection<string> AddedUsers { get; set; }

        public ICollection<string> FailedUsers { get; set; }
    }
}
