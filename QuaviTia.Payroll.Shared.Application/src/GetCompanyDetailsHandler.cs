/*
 * Reads the company details through GetCompanyDetailsQuery and copies the corporation tax
 * reference, Sautref, Econ and company name into the response. The method contains no await, so it
 * finishes all its work before the returned task completes.
 */
using MediatR;
using QuaviTia.Payroll.Shared.Domain;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Shared.Application
{
    public class GetCompanyDetailsHandler : IRequestHandler<GetCompanyDetailsRequest, GetCompanyDetailsResponse>
    {
        private readonly GetCompanyDetailsQuery _getCompanyDetailsQuery;

        public GetCompanyDetailsHandler(GetCompanyDetailsQuery getCompanyDetailsQuery)
        {
            _getCompanyDetailsQuery = getCompanyDetailsQuery;
        }

        public async Task<GetCompanyDetailsResponse> Handle(GetCompanyDetailsRequest request, CancellationToken cancellationToken)
        {
            // Query exceptions are not caught.
            var response = new GetCompanyDetailsResponse();

            // Call synchronous query and populate response
            var companyDetails = _getCompanyDetailsQuery.Execute();

            // Only these four fields are copied, and Succeeded is set only after all of them have
            // been read.
            response.CorporationTaxRef = companyDetails.CorporationTaxRef;
            response.Sautref = companyDetails.Sautref;
            response.Econ = companyDetails.Econ;
            response.CompanyName = companyDetails.CompanyName;
            response.Succeeded = true;

            return response;
        }
    }
}
