/*
 * Result of starting company registration; it adds nothing to BaseResponse.
 */
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Employees.HR.Application
{
	public class StartCompanyRegistrationResponse : BaseResponse
    {
	}
}
