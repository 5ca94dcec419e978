/*
 * Records in the analytics service that wage-verification consent was skipped, then returns a
 * successful response. Nothing is caught, so an analytics exception reaches the caller.
 */
using MediatR;
using QuaviTia.Payroll.Shared.Domain;
using QuaviTia.Services.Analytics.Interfaces;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Shared.Application
{
    public class TrackWageVerificationConsentSkippedHandler : IRequestHandler<TrackWageVerificationConsentSkippedRequest, TrackWageVerificationConsentSkippedResponse>
    {
        private readonly IAnalyticsService _analyticsService;

        public TrackWageVerificationConsentSkippedHandler(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        public async Task<TrackWageVerificationConsentSkippedResponse> Handle(TrackWageVerificationConsentSkippedRequest request, CancellationToken cancellationToken)
        {
            // No data from the request is passed on, so the recorded event carries no details.
            _analyticsService.TrackWVConsentSkipped();

            return new TrackWageVerificationConsentSkippedResponse
            {
                Succeeded = true
            };
        }
    }
}
