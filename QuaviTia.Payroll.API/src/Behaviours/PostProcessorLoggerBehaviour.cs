/*
 * Writes one log entry for each handled request, named by its request type. It writes a warning
 * with the joined messages when the response is a BaseResponse that did not succeed, and an
 * information entry otherwise.
 */
using System.Threading;
using System.Threading.Tasks;
using MediatR.Pipeline;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.API.Behaviours
{
    /// <summary>
    /// Logs each request as it ends, with the messages of a response that did not succeed.
    /// </summary>
    public class PostProcessorLoggerBehaviour<TRequest, TResponse> : IRequestPostProcessor<TRequest, TResponse>
    {
        private readonly ILogger _logger;

        public PostProcessorLoggerBehaviour(ILogger logger)
        {
            _logger = logger;
        }

        public Task Process(TRequest request, TResponse response, CancellationToken cancellationToken)
        {
            // Responses of any other type, and successful BaseResponses, go to the information
            // branch.
            if (response is BaseResponse baseResponse && !baseResponse.Succeeded)
            {
                // For example, the messages "A" and "B" are logged as "A; B".
                _logger.LogWarning("Request {Request} failed: {Messages}", typeof(TRequest).Name,
                    string.Join("; ", baseResponse.Messages));
            }
            else
            {
                _logger.LogInformation("Request {Request} ended", typeof(TRequest).Name);
            }

            return Task.CompletedTask;
        }
    }
}
