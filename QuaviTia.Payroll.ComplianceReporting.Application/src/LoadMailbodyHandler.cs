/*
 * Asks the HMRC service to load the bodies of the given mail items. It then polls every 100 ms,
 * for up to five minutes, until the service raises IsMailChanged. The response carries no data,
 * only Succeeded and messages built from the service's ErrorMessage, the exception text or the
 * timeout text.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using QuaviTia.Payroll.ComplianceReporting.Domain;

namespace QuaviTia.Payroll.ComplianceReporting.Application
{
    /// <summary>
    /// Load Mailbody Handler
    /// </summary>
    public class LoadMailbodyHandler : IRequestHandler<LoadMailbodyRequest, LoadMailbodyResponse>
    {
        /// <summary>
        /// 3,000,000,000 ticks is 300 seconds, which the loop below compares as 300,000
        /// milliseconds.
        /// </summary>
        const long ServiceTimeout = 3000000000; // 5 min in ticks
        const string TimeoutMessage = "Service request timed out";

        private readonly IHMRCService _hrmcService;

        public LoadMailbodyHandler(
            IHMRCService hrmcService
            )
        {
            _hrmcService = hrmcService;
        }

        /// <summary>
        /// Handle the mailItem load Mailbody Request
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public async Task<LoadMailbodyResponse> Handle(LoadMailbodyRequest request, CancellationToken cancellationToken)
        {
            var response = new LoadMailbodyResponse();
            try
            {
                _hrmcService.LoadMailBody(request.MailList);
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                // The service's ErrorMessage is added first, even if it is empty, followed by the
                // exception text.
                response.Messages.Add(_hrmcService.ErrorMessage);
                response.Messages.Add(ex.Message);
                return response;
            }

            int waitTime = 0;
            TimeSpan timeout = new TimeSpan(ServiceTimeout);
            while (!_hrmcService.IsMailChanged && waitTime < timeout.TotalMilliseconds)
            {
                Thread.Sleep(100);
                waitTime += 100;

            }
            // If the flag is still false after the loop, the full 300 seconds have passed, so this
            // is reported as a timeout.
            if (!_hrmcService.IsMailChanged)
            {
                response.Messages.Add(_hrmcService.ErrorMessage);
                response.Messages.Add(TimeoutMessage);
                return response;
            }

            // A changed flag alone does not mean success: any error text left by the service fails
            // the request.
            if (!String.IsNullOrEmpty(_hrmcService.ErrorMessage))
            {
                response.Messages.Add(_hrmcService.ErrorMessage);
                return response;
            }

            // IsMailChanged is already true here, so the outcome rests on IsCheckMailComplete.
            response.Succeeded = _hrmcService.IsMailChanged && _hrmcService.IsCheckMailComplete;
            return response;
        }

    }
}
