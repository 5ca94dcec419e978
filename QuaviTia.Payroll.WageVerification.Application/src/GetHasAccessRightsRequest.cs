/*
 * Parameterless MediatR request whose result type is GetHasAccessRightsResponse.
 */
using MediatR;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class GetHasAccessRightsRequest : IRequest<GetHasAccessRightsResponse>
    {
    }
}
