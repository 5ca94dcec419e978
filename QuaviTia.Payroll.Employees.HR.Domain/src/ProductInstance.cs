using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using System;
namespace QuaviTia.Payroll.Employees.HR.Domain
{
   /// <summary>
   /// One product held by a user within a tenant. ProductLicences is virtual so it can be loaded
   /// lazily, and it may be null.
   /// </summary>
   public class ProductInstance 
    {
        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        public Guid ID { get; set; }

        /// <summary>
        /// Gets or sets the user identifier.
        /// </summary>
        /// <value>
        /// The user identifier.
        /// </value>
        public Guid UserId { get; set; }

        /// <summary>
        /// Gets or sets the tenant identifier.
        /// </summary>
        /// <value>
        /// The tenant identifier
        /// </value>
        public Guid TenantId { get; set; }

        /// <summary>
        /// Gets or sets the product code.
        /// </summary>
        /// <value>
        /// The product code.
        /// </value>
        public string ProductCode { get; set; }

        /// <summary>
        /// Gets or sets the product licences.
        /// </summary>
        /// <value>
        /// The product licences.
        /// </value>
        public virtual System.Collections.Generic.ICollection<ProductLicence> ProductLicences { get; set; }
    }
}
