/*
 * Holds the account number, payroll serial number and email-suppression flag sent when registering
 * a company.
 */
namespace QuaviTia.Payroll.ExportDocuments.Presentation.Dto
{
    public class CompanyRegistrationDTO
    {
        public string accountNumber { get; set; }
        public string payrollSerialNumber { get; set; }
        public bool suppressEmails { get; set; }
    }
}
