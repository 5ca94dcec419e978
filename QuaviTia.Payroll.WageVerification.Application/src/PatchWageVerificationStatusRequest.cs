/*
 * MediatR request that carries a token string and is answered by
 * PatchWageVerificationStatusResponse.
 */
using MediatR;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class PatchWageVerificationStatusRequest : IRequest<PatchWageVerificationStatusResponse>
    {
        public string Token { get; set; }
    }
}
