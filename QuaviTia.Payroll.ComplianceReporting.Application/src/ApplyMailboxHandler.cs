/*
 * Passes a list of mail items from the caller to the HMRC service's apply operation, then reports
 * how many were applied and whether it worked. A failure can come from either of two places: an
 * exception from the call, or a non-empty ErrorMessage left on the service afterwards.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using QuaviTia.Payroll.ComplianceReporting.Domain;

namespace QuaviTia.Payroll.ComplianceReporting.Application
{
    /// <summary>
    /// Apply the filtered list of mail items
    /// </summary>
    public class ApplyMailboxHandler : IRequestHandler<ApplyMailboxRequest, ApplyMailboxResponse>
    {
        private readonly IHMRCService _hrmcService;
      
        public ApplyMailboxHandler(
            IHMRCService hrmcService
            )
        {
            _hrmcService = hrmcService;
        }

        public async Task<ApplyMailboxResponse> Handle(ApplyMailboxRequest request, CancellationToken cancellationToken)
        {
            var response = new ApplyMailboxResponse();

            try
            {
                var applyMailboxResult = _hrmcService.ApplyMails(request.FilteredMailItems);

                // Data on the service's result holds the number of mails applied.
                response.AppliedMailCount = applyMailboxResult.Data;
                response.Succeeded = applyMailboxResult.Succeeded;
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                response.Messages.Add(ex.Message);
            }

            // This check runs even after an exception, so one failure can add two messages. A
            // service-reported error also overrides a successful result.
            if(!String.IsNullOrEmpty(_hrmcService.ErrorMessage))
            {
                response.Succeeded = false;
                response.Messages.Add(_hrmcService.ErrorMessage);
            }
            return response;
        }

    }
}
