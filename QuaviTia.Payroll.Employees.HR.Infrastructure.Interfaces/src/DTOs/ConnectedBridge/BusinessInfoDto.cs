/*
 * Carries the business to create under an account, with its main address held as flat fields
 * rather than a nested address object.
 */
using System.ComponentModel.DataAnnotations;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.ConnectedBridge
{
    /// <summary>
    /// The business (the payroll company) to create under the account, with its main address.
    /// </summary>
    public class BusinessInfoDto
    {
        /// <summary>
        /// Data annotation validation rejects a null, empty or whitespace-only Name, while every
        /// other field here may be left null.
        /// </summary>
        [Required]
        public string Name { get; set; }
        public string ExternalId { get; set; }
        public string ExternalSource { get; set; }
        public string Telephone { get; set; }
        public string TaxNumber { get; set; }
        public string RegisteredLocation { get; set; }
        public string RegisteredCountry { get; set; }
        /// <summary>
        /// This single address type labels the address built from the fields below.
        /// </summary>
        public string AddressType { get; set; }
        public string Line1 { get; set; }
        public string Line2 { get; set; }
        public string PostCode { get; set; }
        public string Country { get; set; }
    }
}
