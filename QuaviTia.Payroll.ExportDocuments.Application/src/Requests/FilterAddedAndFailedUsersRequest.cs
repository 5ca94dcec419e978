using MediatR;
using QuaviTia.Payroll.ExportDocuments.Application.Responses;

namespace QuaviTia.Payroll.ExportDocuments.Application.Requests
{
    /// <summary>
    /// The outcome of an earlier adding ("add") or removing ("delete") of HR users, whose failed
    /// addresses are to be cleared of those that were added.
    /// </summary>
    public class FilterAddedAndFailedUsersRequest : IRequest<FilterAddedAndFailedUsersResponse>
    {
        public AddedAndFailedUsers AddedAndFailedUsersRequest { get; set; }

        public string AddOrDelete { get; set; }
    }

    /// <summary>
    /// Whether the earlier call succeeded, and the users it added and failed to add.
    /// </summary>
    public class AddedAndFailedUsers
    {
        public bool Succeeded { get; set; }

        public FilterAddedAndFailedUsersResponse Response { get; set; }
    }
}
