/*
 * Reports a company's HR setup status and whether it is set up for online services.
 */
using QuaviTia.Payroll.ExportDocuments.Domain;

namespace QuaviTia.Payroll.ExportDocuments.Presentation.Dto
{
    public class CompanyRegistrationSettingsDTO
    {
        public HRSetupStatus HRSetupStatus { get; set; }
        public bool IsSetupForOnlineServices { get; set; }
    }
}
