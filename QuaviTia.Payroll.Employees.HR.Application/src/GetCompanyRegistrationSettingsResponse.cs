/*
 * Company registration settings result: the HR setup status and whether online services are set
 * up.
 */
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Application
{
	using QuaviTia.Payroll.Application.Common;

	public class GetCompanyRegistrationSettingsResponse : BaseResponse
    {
		public HRSetupStatus HRSetupStatus { get; set; }

		public bool IsSetupForOnlineServices { get; set; }
    }
}
