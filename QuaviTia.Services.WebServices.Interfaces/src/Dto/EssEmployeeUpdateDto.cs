/*
 * Carries one set of portal changes for a single employment, linked by EmploymentId, together with
 * when it was made and its processing status.
 */
using System;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Services.WebServices.Interfaces.Dto
{
    /// <summary>
    /// Personal details that an employee changed on the portal, awaiting import into payroll.
    /// </summary>
    public class EssEmployeeUpdateDto
    {
        public Guid Id { get; set; }
        /// <summary>
        /// The employment the changes belong to; the portal keeps one person record per employment.
        /// </summary>
        public Guid EmploymentId { get; set; }
        /// <summary>
        /// Nullable, so the update can leave marital status unset.
        /// </summary>
        public MaritalStatus? MaritalStatus { get; set; }
        public string Email { get; set; }
        public string Firstname { get; set; }
        public string Surname { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressLine3 { get; set; }
        public string AddressLine4 { get; set; }
        public string Postcode { get; set; }
        public string BankName { get; set; }
        public string BankAccName { get; set; }
        public string BankAccNumber { get; set; }
        public string BankSortCode { get; set; }
        public string Telephone { get; set; }
        public string MobilePhone { get; set; }
        public DateTime? Updated { get; set; }
        public DateTime? Created { get; set; }
        /// <summary>
        /// Not nullable, so an update that never sets it holds the enum's zero value.
        /// </summary>
        public States Status { get; set; }
    }
}
