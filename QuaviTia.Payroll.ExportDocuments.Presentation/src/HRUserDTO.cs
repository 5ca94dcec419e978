/*
 * Holds an HR user's UUID, email, domain status and two role flags as plain settable properties.
 */
namespace QuaviTia.Payroll.ExportDocuments.Presentation
{
    public class HRUserDTO
    {
        public string UUID { get; set; }
        public string EmailAddress { get; set; }
        /// <summary>
        /// Typed with the Domain enum itself, so the value passes through without mapping.
        /// </summary>
        public Domain.HRUserStatus Status { get; set; }
        public bool IsHRUser { get; set; }
        public bool IsPayslipsUser { get; set; }
    }
}
