/*
 * Query for one company's payslip settings, carrying the company id and authentication token. The
 * response starts with a default PayslipSettings object rather than null.
 */
using MediatR;
using QuaviTia.Payroll.ExportDocuments.Application.Responses;

namespace QuaviTia.Payroll.ExportDocuments.Application.Requests
{
    public class GetPayslipSettingsRequest : IRequest<GetPayslipSettingsResponse>
    {
        public GetPayslipSettingsRequest(string companyId, string token)
        {
            CompanyId = companyId;
            AuthenticationToken = token;
        }

        public string CompanyId { get; }

        public string AuthenticationToken { get; }
    }
}
