/*
 * Parameterless MediatR request whose result type is GetRequiresConsentResponse.
 */
using MediatR;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class GetRequiresConsentRequest : IRequest<GetRequiresConsentResponse>
    {
    }
}
