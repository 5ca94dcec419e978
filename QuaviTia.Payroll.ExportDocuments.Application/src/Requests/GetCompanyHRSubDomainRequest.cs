/*
 * Pairs a query for a company's HR sub-domain, given the company id and authentication token, with
 * its response type declared in the Responses namespace of this same file.
 */
using MediatR;
using QuaviTia.Payroll.ExportDocuments.Application.Responses;

namespace QuaviTia.Payroll.ExportDocuments.Application.Requests
{
    public class GetCompanySubDomainHRRequest : IRequest<GetCompanySubDomainHRResponse>
    {
        public GetCompanySubDomainHRRequest(string companyId, string token)
        {
            CompanyId = companyId;
            AuthenticationToken = token;
        }

        public string CompanyId { get; }

        public string AuthenticationToken { get; }
    }
}

namespace QuaviTia.Payroll.ExportDocuments.Application.Responses
{
    public class GetCompanySubDomainHRResponse : QuaviTia.Payroll.Application.Common.BaseResponse
    {
        public GetCompanySubDomainHRResponse()
        {
            // Starts as an empty string, not null, until something sets it.
            HrSubDomain = string.Empty;
        }
        public string HrSubDomain { get; set; }
    }
}
