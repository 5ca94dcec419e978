/*
 * Parameterless MediatR request whose result type is RevokeConsentStatusResponse.
 */
using MediatR;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class RevokeConsentStatusRequest : IRequest<RevokeConsentStatusResponse>
    {
    }
}
