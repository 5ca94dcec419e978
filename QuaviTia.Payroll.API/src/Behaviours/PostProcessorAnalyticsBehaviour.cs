/*
 * Runs after a request has been handled and passes each analytics event that the request reports
 * to the analytics service. Requests that do not implement IAnalyticsRequest are left untouched.
 */
using System.Threading;
using System.Threading.Tasks;
using MediatR.Pipeline;
using QuaviTia.Payroll.Application.Interfaces;
using QuaviTia.Services.Analytics.Interfaces;

namespace QuaviTia.Payroll.API.Behaviours
{
    /// <summary>
    /// Tracks the analytics events that a request reports, once the request has been handled.
    /// </summary>
    public class PostProcessorAnalyticsBehaviour<TRequest, TResponse> : IRequestPostProcessor<TRequest, TResponse>
    {
        private readonly IAnalyticsService _analyticsService;

        public PostProcessorAnalyticsBehaviour(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }

        public Task Process(TRequest request, TResponse response, CancellationToken cancellationToken)
        {
            if (request is IAnalyticsRequest analyticsRequest)
            {
                // A null event list is treated as empty, so nothing is tracked and the loop does
                // not throw.
                foreach (var eventInfo in analyticsRequest.GetAnalyticsEventInfo() ?? new AnalyticsEventInfo[0])
                {
                    _analyticsService.TrackEvent(eventInfo.Category, eventInfo.Label, eventInfo.Action);
                }
            }

            // Nothing is awaited, so a completed task is returned.
            return Task.CompletedTask;
        }
    }
}
