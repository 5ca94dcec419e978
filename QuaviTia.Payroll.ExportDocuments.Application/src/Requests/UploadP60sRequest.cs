/*
 * MediatR request pairing a set of online P60s with a company id and authentication token. All
 * three are fixed at construction and stored without validation.
 */
using MediatR;
using QuaviTia.Payroll.ExportDocuments.Application.Responses;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;

namespace QuaviTia.Payroll.ExportDocuments.Application.Requests;

public class UploadP60sRequest : IRequest<UploadP60sResponse>
{
	public UploadP60sRequest(OnlineP60s p60s, string companyId, string token)
	{
		OnlineP60s = p60s;
		CompanyId = companyId;
		AuthenticationToken = token;
	}

	public OnlineP60s OnlineP60s { get; }
	public string CompanyId { get; }
	public string AuthenticationToken { get; }
}
