/*
 * Query for the HR users of one company, with the authentication token used to make the call;
 * results come back in GetHRUsersResponse.
 */
namespace QuaviTia.Payroll.ExportDocuments.Application.Requests
{
    using MediatR;
    using QuaviTia.Payroll.ExportDocuments.Application.Responses;

    public class GetHRUsersRequest : IRequest<GetHRUsersResponse>
    {
        public GetHRUsersRequest(string companyId, string token)
        {
            CompanyId = companyId;
            AuthenticationToken = token;
        }

        public  string CompanyId { get; }

        public string AuthenticationToken { get; }
    }
}
