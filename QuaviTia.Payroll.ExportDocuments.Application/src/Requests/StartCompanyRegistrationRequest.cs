/*
 * Immutable MediatR request carrying what starting a company registration needs: an
 * email-suppression flag, account info, an authentication token and a company id. The constructor
 * takes the flag first and the company id last, and stores each value without checks.
 */
using MediatR;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ExportDocuments.Application.Responses;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;

namespace QuaviTia.Payroll.ExportDocuments.Application.Requests;

public class StartCompanyRegistrationRequest : IRequest<StartCompanyRegistrationResponse>
{
    public StartCompanyRegistrationRequest(bool suppressEmails, IAccountInfo accountInfo, string authenticationToken, string companyId)
    {
        SuppressEmails = suppressEmails;
        AuthenticationToken = authenticationToken;
        CompanyId = companyId;
        AccountInfo = accountInfo;
    }

    public bool SuppressEmails { get; }
	public string AuthenticationToken { get; }
    public string CompanyId { get; }
    public IAccountInfo AccountInfo { get; }
}
