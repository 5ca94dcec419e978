/*
 * Holds a payslip setting id and two nullable flags, so null differs from false.
 */
namespace ExportDocuments.AppServices.Interfaces
{
    public class PayslipSettingDto
    {
        public string PayslipSettingId { get; set; }
        public bool? PayslipNotifications { get; set; }
        public bool? ShowHolidays { get; set; }
    }
}
