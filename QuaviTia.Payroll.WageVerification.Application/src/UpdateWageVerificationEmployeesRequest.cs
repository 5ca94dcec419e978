/*
 * Parameterless MediatR request whose result type is UpdateWageVerificationEmployeesResponse.
 */
using MediatR;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class UpdateWageVerificationEmployeesRequest : IRequest<UpdateWageVerificationEmployeesResponse>
    {
    }
}
