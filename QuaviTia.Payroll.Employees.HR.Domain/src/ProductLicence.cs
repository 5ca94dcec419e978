using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using System;
namespace QuaviTia.Payroll.Employees.HR.Domain
{
    /// <summary>
    /// A single licence for a product instance. Expires is non-nullable, so an unset value is
    /// DateTime.MinValue.
    /// </summary>
    public class ProductLicence
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        public Guid ID { get; set; }

        /// <summary>
        /// Gets or sets the product instance identifier.
        /// </summary>
        /// <value>
        /// The product instance identifier.
        /// </value>
        public Guid ProductInstanceId { get; set; }

        /// <summary>
        /// Gets or sets the type of the product licence.
        /// </summary>
        /// <value>
        /// The type of the product licence.
        /// </value>
        public string ProductLicenseType { get; set; }

        /// <summary>
        /// Gets or sets the expires.
        /// </summary>
        /// <value>
        /// The expires.
        /// </value>
        public DateTime Expires { get; set; }

        }
}
