/*
 * Immutable MediatR request pairing payslip settings with a company id and authentication token.
 * The constructor's token argument fills AuthenticationToken, and no value is checked.
 */
using MediatR;
using QuaviTia.Payroll.ExportDocuments.Application.Responses;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;

namespace QuaviTia.Payroll.ExportDocuments.Application.Requests;

public class SetPayslipSettingsRequest : IRequest<SetPayslipSettingsResponse>
{
	public PayslipSettings Settings { get; }

	public string CompanyId { get; }

	public string AuthenticationToken { get; }

	public SetPayslipSettingsRequest(string companyId, string token, PayslipSettings settings)
	{
		CompanyId = companyId;
		AuthenticationToken = token;
		Settings = settings;
	}
}
