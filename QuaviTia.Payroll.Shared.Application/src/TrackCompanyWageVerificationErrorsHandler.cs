/*
 * Sends a wage-verification error, together with the operation that hit it, to the analytics
 * service. It reports success whenever that call returns. Exceptions from the analytics call are
 * not caught.
 */
using MediatR;
using QuaviTia.Payroll.Shared.Domain;
using QuaviTia.Services.Analytics.Interfaces;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Shared.Application
{
    public class TrackCompanyWageVerificationErrorsHandler : IRequestHandler<TrackCompanyWageVerificationErrorsRequest, TrackCompanyWageVerificationErrorsResponse>
    {
        private readonly IAnalyticsService _analyticsService;

        // Constructor with dependency injection
        public TrackCompanyWageVerificationErrorsHandler(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        public async Task<TrackCompanyWageVerificationErrorsResponse> Handle(TrackCompanyWageVerificationErrorsRequest request, CancellationToken cancellationToken)
        {
            // The call is synchronous and the method has no await, so it runs to completion before
            // the task is returned.
            _analyticsService.TrackCompanyWageVerificationErrors(request.Operation, request.ErrorMessage);

            return new TrackCompanyWageVerificationErrorsResponse
            {
                Succeeded = true
            };
        }
    }
}
