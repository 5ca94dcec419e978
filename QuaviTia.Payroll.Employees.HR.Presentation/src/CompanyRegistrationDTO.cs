/*
 * Holds the fields of a company registration request: account and payroll serial numbers, contact
 * name and email, payroll version and an email-suppression flag.
 */
namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    public class CompanyRegistrationDTO
    {
        public string accountNumber { get; set; }
        public string payrollSerialNumber { get; set; }
        public bool suppressEmails { get; set; }
        public string Email { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string PayrollVersion { get; set; }
    }
}
