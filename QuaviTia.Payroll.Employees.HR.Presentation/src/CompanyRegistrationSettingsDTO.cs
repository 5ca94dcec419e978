/*
 * Reports whether the company is set up for online services, along with its HR setup status.
 */
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    public class CompanyRegistrationSettingsDTO
    {
        public bool IsSetupForOnlineServices { get; set; }
        public HRSetupStatus HRSetupStatus { get; set; }
    }
}
