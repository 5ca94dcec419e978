/*
 * MediatR request pairing online payslips with a company id and authentication token, all stored
 * unchecked by the constructor.
 */
using MediatR;
using QuaviTia.Payroll.ExportDocuments.Application.Responses;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;

namespace QuaviTia.Payroll.ExportDocuments.Application.Requests;

public class UploadPayslipsRequest : IRequest<UploadPayslipsResponse>
{
	public UploadPayslipsRequest(OnlinePayslips payslips, string companyId, string token)
	{
		CompanyId = companyId;
		AuthenticationToken = token;
		Payslips = payslips;
	}

	public string CompanyId { get; }
	public string AuthenticationToken { get; }
	/// <summary>
	/// Only Payslips has a public setter, so it can be replaced after construction while the id and
	/// token cannot.
	/// </summary>
	public OnlinePayslips Payslips { get; set; }
}
