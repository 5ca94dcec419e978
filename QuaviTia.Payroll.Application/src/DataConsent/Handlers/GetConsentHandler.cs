/*
 * Reads the current data consent settings from the service and returns them as a new settings
 * object in a response marked as succeeded.
 */
using MediatR;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model.DataConsent;
using QuaviTia.Services.Common.Interfaces;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Application.DataConsent.Handlers
{
    [ExcludeFromCodeCoverage]
    public class GetConsentHandler: IRequestHandler<GetConsentRequest, GetConsentResponse>
    {
        private readonly IDataConsentService _dataConsentService;

        public GetConsentHandler(IDataConsentService dataConsentService)
        {
            _dataConsentService = dataConsentService;
        }
        /// <summary>
        /// Handle is implemented explicitly, so it is reached only through the handler interface;
        /// with no try/catch, an exception from the service propagates to the caller rather than
        /// becoming a failed response.
        /// </summary>
        Task<GetConsentResponse> IRequestHandler<GetConsentRequest, GetConsentResponse>.Handle(GetConsentRequest request, CancellationToken cancellationToken)
        {
            var dataConsent = _dataConsentService.GetDataConsentSettings();

            // A fresh DataConsentSettings is built from the four values read, in the order agreed,
            // necessary, personalised, analytics.
            return Task.FromResult(new GetConsentResponse()
            {
                Succeeded = true,
                DataConsent = new DataConsentSettings(dataConsent.Agreed, dataConsent.Necessary, dataConsent.Personalised, dataConsent.Analytics)
            });
        }
    }
}
