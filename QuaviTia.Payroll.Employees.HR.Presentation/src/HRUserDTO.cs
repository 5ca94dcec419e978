/*
 * Exposes an HR user as an identifier string, email address and status.
 */
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    public class HRUserDTO
    {
        public string UUID { get; set; }
        public string EmailAddress { get; set; }
        public HRUserStatus Status { get; set; }
    }
}
