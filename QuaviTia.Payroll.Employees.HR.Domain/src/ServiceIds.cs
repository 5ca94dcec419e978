using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using System;
using System.Collections.Generic;
namespace QuaviTia.Payroll.Employees.HR.Domain
{
    /// <summary>
    /// The identity and subscription ids for a user, along with the product instances they hold.
    /// </summary>
    public class ServiceIds 
    {

        /// <summary>
        /// Gets or sets the user identifier.
        /// </summary>
        /// <value>
        /// The user identifier.
        /// </value>
        public Guid UserId { get; set; }

        /// <summary>
        /// Gets or sets the account identifier.
        /// </summary>
        /// <value>
        /// The account identifier.
        /// </value>
        public Guid AccountId { get; set; }

        /// <summary>
        /// Gets or sets the business identifier.
        /// </summary>
        /// <value>
        /// The business identifier.
        /// </value>
        public Guid BusinessId { get; set; }

        /// <summary>
        /// Gets or sets the product subscription identifier.
        /// </summary>
        /// <value>
        /// The product subscription identifier.
        /// </value>
        public Guid ProductSubscriptionId { get; set; }

        /// <summary>
        /// Gets or sets the product instances.
        /// </summary>
        /// <value>
        /// The product instances.
        /// </value>
        public virtual ICollection<ProductInstance> ProductInstances { get; set; }
    }
}
