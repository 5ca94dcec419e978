/*
 * Holds a company's contact data as three parallel address blocks, each with five address lines, a
 * postcode, email, fax and telephone, all as strings that nothing here validates. Id is the only
 * value-type property, so it always has a value, defaulting to 0, while every other field may be
 * null.
 */
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// Represents the SgtblContactAddress Entity in DB.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SgtblContactAddress
    {
        /// <summary>
        /// Company (SgtblCompanyDetails) Id field.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// TaxRef and Dssref are the only reference fields, and only the Ir and Dss blocks carry a
        /// contact name; the Sage block has neither, so code that treats the three blocks alike
        /// must allow for the missing fields.
        /// </summary>
        public string TaxRef { get; set; }
        public string Iraddr1 { get; set; }
        public string Iraddr2 { get; set; }
        public string Iraddr3 { get; set; }
        public string Iraddr4 { get; set; }
        public string Iraddr5 { get; set; }
        public string Irpostcode { get; set; }
        public string Ircontact { get; set; }
        public string Iremail { get; set; }
        public string Irfax { get; set; }
        public string Irtel { get; set; }
        public string Dssref { get; set; }
        public string Dssaddr1 { get; set; }
        public string Dssaddr2 { get; set; }
        public string Dssaddr3 { get; set; }
        public string Dssaddr4 { get; set; }
        public string Dssaddr5 { get; set; }
        public string Dsspostcode { get; set; }
        public string Dsscontact { get; set; }
        public string Dssemail { get; set; }
        public string Dssfax { get; set; }
        public string Dsstel { get; set; }
        public string SageAddr1 { get; set; }
        public string SageAddr2 { get; set; }
        public string SageAddr3 { get; set; }
        public string SageAddr4 { get; set; }
        public string SageAddr5 { get; set; }
        public string SagePostCode { get; set; }
        public string SageEmail { get; set; }
        public string SageFax { get; set; }
        public string SageTel { get; set; }
    }
}
