/*
 * Forwards analytics events about wage verification as mediator requests. Unlike the unit-of-work
 * controllers, it sends through an IMediator injected directly, and neither method returns a
 * result to its caller.
 */
using System.Threading;
using MediatR;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Application;

namespace QuaviTia.Payroll.Shared.Presentation
{
    /// <inheritdoc />
    public class AnalyticsController : IAnalyticsController, IBaseController
    {
        private readonly IMediator _mediator;

        public AnalyticsController(IMediator mediator)
        {
            _mediator = mediator;
        }

        /// <inheritdoc />
        public void TrackCompanyWageVerificationErrors(string operation, string errorMessage)
        {
            var request = new TrackCompanyWageVerificationErrorsRequest
            {
                ErrorMessage = errorMessage,
                Operation = operation
            };

            // Send is started but not awaited, so the method returns without waiting for the
            // handler to finish.
            _mediator.Send(request, CancellationToken.None);
        }

        /// <inheritdoc />
        public void TrackWageVerificationConsentSkipped()
        {
            var request = new TrackWageVerificationConsentSkippedRequest();

            _mediator.Send(request, CancellationToken.None);
        }
    }
}
