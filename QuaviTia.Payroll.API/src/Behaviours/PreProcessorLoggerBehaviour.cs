/*
 * Before a request's handler runs, writes an information entry naming the request type, which
 * matches the ended or failed entry written afterwards.
 */
using System.Threading;
using System.Threading.Tasks;
using MediatR.Pipeline;
using Microsoft.Extensions.Logging;

namespace QuaviTia.Payroll.API.Behaviours
{
    /// <summary>
    /// Logs each request as it starts.
    /// </summary>
    public class PreProcessorLoggerBehaviour<TRequest> : IRequestPreProcessor<TRequest>
    {
        private readonly ILogger _logger;

        public PreProcessorLoggerBehaviour(ILogger logger)
        {
            _logger = logger;
        }

        public Task Process(TRequest request, CancellationToken cancellationToken)
        {
            // Only the type name is logged, not the request's contents.
            _logger.LogInformation("Request {Request} started", typeof(TRequest).Name);
            return Task.CompletedTask;
        }
    }
}
