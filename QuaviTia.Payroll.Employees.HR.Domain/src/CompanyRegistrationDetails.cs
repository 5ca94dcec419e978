/*
 * Holds a company's name, five address lines, postcode, phone, email, HR setup status and tax
 * office identifiers, and derives a PAYE string from those identifiers.
 */
namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public class CompanyRegistrationDetails
    {
        public string Name { get; set; }
        public string Line1 { get; set; }
        public string Line2 { get; set; }
        public string Line3 { get; set; }
        public string Line4 { get; set; }
        public string Line5 { get; set; }
        public string Postcode { get; set; }
        public string Telephone { get; set; }
        public string Email { get; set; }
        public HRSetupStatus HrSetupStatus { get; set; }
        public string TaxDistrict { get; set; }
        public string TaxOfficeRef { get; set; }
        public int Id { get; set; }
        public System.Guid Uuid { get; set; }

        /// <summary>
        /// Null parts become empty, so district "123" with ref "AB456" gives "123/AB456", and both
        /// null give "/".
        /// </summary>
        public string Paye => (TaxDistrict ?? string.Empty) + "/" + (TaxOfficeRef ?? string.Empty);
    }
}
