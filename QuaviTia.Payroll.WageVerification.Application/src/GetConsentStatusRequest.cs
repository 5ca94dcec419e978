/*
 * Parameterless MediatR request whose result type is GetConsentStatusResponse.
 */
using MediatR;
using QuaviTia.Payroll.WageVerification.Domain;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class GetConsentStatusRequest : IRequest<GetConsentStatusResponse>
    {
    }
}
