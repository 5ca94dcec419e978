/*
 * Starts a mailbox check on the HMRC service, then polls the service flag IsMailChanged every 100
 * ms until it turns true or the timeout passes. It then reports the cached mail items, or else the
 * service's ErrorMessage plus any exception or timeout text. Success needs both
 * IsCheckMailComplete and IsMailChanged.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using QuaviTia.Payroll.ComplianceReporting.Domain;

namespace QuaviTia.Payroll.ComplianceReporting.Application
{
    /// <summary>
    /// MediatR Handler for Check Mailbox
    /// </summary>
    public class CheckMailboxHandler : IRequestHandler<CheckMailboxRequest, CheckMailboxResponse>
    {
        /// <summary>
        /// 3,000,000,000 ticks at 100 ns each is 300 seconds. timeout.TotalMilliseconds gives
        /// 300,000, so the loop sleeps up to 3,000 times.
        /// </summary>
        const long ServiceTimeout = 3000000000; // 5 min in ticks
        const string TimeoutMessage = "Service request timed out";

        private readonly IHMRCService _hrmcService;
 
        public CheckMailboxHandler(
            IHMRCService hrmcService
            )
        {
            _hrmcService = hrmcService;
        }

        public async Task<CheckMailboxResponse> Handle(CheckMailboxRequest request, CancellationToken cancellationToken)
        {
            var response = new CheckMailboxResponse();

            try
            {
                _hrmcService.CheckMailBox();
            }
            catch(Exception ex)
            {
                response.Messages.Add(_hrmcService.ErrorMessage);
                response.Messages.Add(ex.Message);
                // Returns before polling, so Data stays unset.
                return response;
            }

            int waitTime = 0;
            TimeSpan timeout = new TimeSpan(ServiceTimeout);
            while (!_hrmcService.IsMailChanged && waitTime < timeout.TotalMilliseconds)
            {
                Thread.Sleep(100);
                waitTime += 100;
            }
            if (!_hrmcService.IsMailChanged)
            {
                response.Messages.Add(_hrmcService.ErrorMessage);
                response.Messages.Add(TimeoutMessage);
                return response;
            }

            if (!String.IsNullOrEmpty(_hrmcService.ErrorMessage))
            {
                response.Messages.Add(_hrmcService.ErrorMessage);
                return response;
            }
            // Items are read from the service cache, not returned by CheckMailBox. If
            // IsCheckMailComplete is false, Data is filled but Succeeded is false.
            response.Data = _hrmcService.GetCachedMailItems();
            response.Succeeded = _hrmcService.IsCheckMailComplete && _hrmcService.IsMailChanged;

            return response;
        }

    }
}
