/*
 * Request for a company's HR users; the company id and authentication token are stored as given.
 */
using MediatR;

namespace QuaviTia.Payroll.Employees.HR.Application
{
	public class GetHRUsersRequest : IRequest<GetHRUsersResponse>
	{
		public GetHRUsersRequest(string companyId, string token)
		{
			CompanyId = companyId;
			AuthenticationToken = token;
		}

		public string CompanyId { get; }

		public string AuthenticationToken { get; }
	}
}
