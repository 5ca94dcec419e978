/*
 * Request for one company's HR employer portal URL, built from the company id, HR host name and
 * authentication token, all stored without checks.
 */
using MediatR;

namespace QuaviTia.Payroll.Employees.HR.Application
{
	public class GetHREmployerPortalURLRequest : IRequest<GetHREmployerPortalURLResponse>
	{
		public GetHREmployerPortalURLRequest(string companyId, string hrHostname, string token)
		{
			CompanyId = companyId;
			HrHostname = hrHostname;
			AuthenticationToken = token;
		}

		public string CompanyId { get; }

		public string HrHostname { get; }

		public string AuthenticationToken { get; }
	}
}
