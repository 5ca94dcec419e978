/*
 * Request with no parameters for the company details returned by GetCompanyDetailsHandler.
 */
using MediatR;
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Shared.Application
{
    public class GetCompanyDetailsRequest : IRequest<GetCompanyDetailsResponse>
    {
        public GetCompanyDetailsRequest()
        {
        }
    }
}
