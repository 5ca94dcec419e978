/*
 * Response with no members beyond those inherited from BaseResponse.
 */
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class UpdateWageVerificationEmployeesResponse : BaseResponse
    {
    }
}
