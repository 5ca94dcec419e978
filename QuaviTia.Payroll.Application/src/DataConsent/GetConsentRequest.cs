/*
 * Parameterless request that asks for the current data consent settings.
 */
using System.Diagnostics.CodeAnalysis;
using MediatR;

namespace QuaviTia.Payroll.Application.DataConsent
{
    [ExcludeFromCodeCoverage]
    public class GetConsentRequest: IRequest<GetConsentResponse>
    {
        public GetConsentRequest()
        {
        }
    }
}
