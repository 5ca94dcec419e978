/*
 * Request carrying the operation name and error message to record in analytics as a
 * wage-verification error.
 */
using MediatR;
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Shared.Application
{
    public class TrackCompanyWageVerificationErrorsRequest : IRequest<TrackCompanyWageVerificationErrorsResponse>
    {
        public string Operation { get; set; }
        public string ErrorMessage { get; set; }
    }
}
