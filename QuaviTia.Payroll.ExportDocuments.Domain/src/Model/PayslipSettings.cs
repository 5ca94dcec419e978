/*
 * Payslip settings whose nullable flags let an unset value differ from false.
 */
namespace QuaviTia.Payroll.ExportDocuments.Domain.Model
{
    public class PayslipSettings
    {
        public string PayslipSettingId { get; set; }

        public bool? PayslipNotifications { get; set; }

        public bool? ShowHolidays { get; set; }
    }
}
