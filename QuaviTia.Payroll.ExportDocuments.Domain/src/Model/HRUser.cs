/*
 * Describes a user by UUID string, email and status, with separate HR and payslips flags.
 */
namespace QuaviTia.Payroll.ExportDocuments.Domain.Model
{
    public class HRUser
    {
        public string UUID { get; set; }


        public string EmailAddress { get; set; }


        public HRUserStatus Status { get; set; }


        public bool IsHRUser { get; set; }


        public bool IsPayslipsUser { get; set; }
    }
}
