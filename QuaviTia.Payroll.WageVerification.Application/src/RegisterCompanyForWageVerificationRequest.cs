/*
 * Parameterless MediatR request whose result type is RegisterCompanyForWageVerificationResponse.
 */
using MediatR;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class RegisterCompanyForWageVerificationRequest : IRequest<RegisterCompanyForWageVerificationResponse>
    {
    }
}
