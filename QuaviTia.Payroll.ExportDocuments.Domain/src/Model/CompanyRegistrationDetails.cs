/*
 * Holds a company's name, five address lines, postcode, contact details, HR setup status and tax
 * office fields, keyed by an integer Id and a Guid Uuid.
 */
namespace QuaviTia.Payroll.ExportDocuments.Domain.Model
{
    using System;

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

        /// <summary>
        /// Joins the district and the office reference with a slash and treats null as empty, so
        /// "123" and null give "123/", and two nulls give "/".
        /// </summary>
        public string Paye => (TaxDistrict ?? string.Empty) + "/" + (TaxOfficeRef ?? string.Empty);

        public int Id { get; set; }

        public Guid Uuid { get; set; }
    }
}
