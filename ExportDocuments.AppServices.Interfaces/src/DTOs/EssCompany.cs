/*
 * Models a company record: Id, name, five address lines, postcode, country, telephone, email,
 * PayeReference, Information, creation and update dates, and the EssServices it uses. Unlike most
 * classes here, it carries no IDTO members.
 */
using ExportDocuments.AppServices.Interfaces.DTOs;
using System;
using System.Collections.Generic;

namespace ExportDocuments.AppServices.Interfaces.DTOs
{
    public class EssCompany
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressLine3 { get; set; }
        public string AddressLine4 { get; set; }
        public string AddressLine5 { get; set; }
        public string Postcode { get; set; }
        public string Country { get; set; }
        public string Telephone { get; set; }
        public string Email { get; set; }
        public string PayeReference { get; set; }
        public string Information { get; set; }
        /// <summary>
        /// These dates are nullable, so a record with no date holds null rather than
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? CreatedDate { get; set; }
        public DateTime? UpdatedDate { get; set; }
        /// <summary>
        /// Null until assigned, which is distinct from an empty collection.
        /// </summary>
        public ICollection<EssServices> Services { get; set; }
    }
}
