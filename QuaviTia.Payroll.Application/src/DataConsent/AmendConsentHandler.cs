/*
 * Handles a request to change data consent by passing the requested personalised and analytics
 * choices to the data consent service, and reports whether that call threw. The work is
 * synchronous, and the response is wrapped in a completed task.
 */
using MediatR;
using QuaviTia.Payroll.Common;
using QuaviTia.Services.Common.Interfaces;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Application.DataConsent
{
    [ExcludeFromCodeCoverage]
    public class AmendConsentHandler : IRequestHandler<AmendConsentRequest, AmendConsentResponse>
    {
        private readonly IDataConsentService _dataConsentService;

        public AmendConsentHandler(IDataConsentService dataConsentService)
        {
            _dataConsentService = dataConsentService;
        }

        public Task<AmendConsentResponse> Handle(AmendConsentRequest request, CancellationToken cancellationToken)
        {
            var response = new AmendConsentResponse();

            try
            {
                // The first two arguments are fixed at true, so only the personalised and
                // analytics values come from the request; a null DataConsentSettings throws here
                // and ends in the catch as a failed response.
                _dataConsentService.AmendDataConsentSettings(true, true, request.DataConsentSettings.Personalised, request.DataConsentSettings.Analytics);
                response.Succeeded = true;
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                response.Messages.AddRange(ex.Messages());
            }

            return Task.FromResult(response);
        }
    }
}
