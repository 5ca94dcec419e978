/*
 * Status-only response; failure reasons are in the inherited messages.
 */
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class RegisterOrganisationResponse : BaseResponse
    {
    }
}
