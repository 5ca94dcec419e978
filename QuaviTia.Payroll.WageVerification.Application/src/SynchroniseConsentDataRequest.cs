/*
 * Parameterless MediatR request whose result type is SynchroniseConsentDataResponse.
 */
using MediatR;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class SynchroniseConsentDataRequest : IRequest<SynchroniseConsentDataResponse>
    {
    }
}
