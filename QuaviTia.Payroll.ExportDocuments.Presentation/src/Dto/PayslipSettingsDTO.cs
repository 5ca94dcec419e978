/*
 * Carries payslip settings; both flags are nullable, so either may be absent.
 */
namespace QuaviTia.Payroll.ExportDocuments.Presentation.Dto
{
    public class PayslipSettingsDTO
    {
        public string PayslipSettingId { get; set; }
        public bool? PayslipNotifications { get; set; }
        public bool? ShowHolidays { get; set;}
    }
}
