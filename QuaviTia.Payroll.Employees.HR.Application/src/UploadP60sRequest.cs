/*
 * Request to upload a list of online P60s for one company with an authentication token; the list
 * is held as passed, so later changes show through.
 */
using MediatR;
using QuaviTia.Payroll.Employees.HR.Domain;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class UploadP60sRequest : IRequest<UploadP60sResponse>
    {
		public UploadP60sRequest(IList<OnlineP60> p60s, string companyId, string token)
		{
			OnlineP60s = p60s;
			CompanyId = companyId;
			AuthenticationToken = token;
		}

		public IList<OnlineP60> OnlineP60s { get; }

		public string CompanyId { get; }

		public string AuthenticationToken { get; }
    }
}
