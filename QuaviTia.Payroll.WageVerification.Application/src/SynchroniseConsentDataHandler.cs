/*
 * Runs the consent synchronisation command and reports its boolean result, turning any exception
 * into a failed response with the exception's message.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MediatR;

namespace QuaviTia.Payroll.WageVerification.Application
{
    /// <summary>
    /// Brings the consent held in the company database into line with the watermark record.
    /// </summary>
    public class SynchroniseConsentDataHandler : IRequestHandler<SynchroniseConsentDataRequest, SynchroniseConsentDataResponse>
    {
        private readonly SynchroniseConsentDataCommand _synchroniseConsentDataCommand;

        public SynchroniseConsentDataHandler(SynchroniseConsentDataCommand synchroniseConsentDataCommand)
        {
            _synchroniseConsentDataCommand = synchroniseConsentDataCommand;
        }

        /// <summary>
        /// Works synchronously and returns a completed task; nothing from the request is read, so
        /// every call does the same work.
        /// </summary>
        public Task<SynchroniseConsentDataResponse> Handle(SynchroniseConsentDataRequest request, CancellationToken cancellationToken)
        {
            var response = new SynchroniseConsentDataResponse();
            try
            {
                // A false result gives a failed response with no messages, since only the catch
                // adds one.
                response.Succeeded = _synchroniseConsentDataCommand.Execute();
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                response.Messages?.Add(ex.Message);
            }

            return Task.FromResult(response);
        }
    }
}
