/*
 * Holds a UserId with account, business and subscription ids as strings. It also has a virtual
 * collection of SgtblProductInstances, whose ServiceIds property refers back to this type.
 */
using System.Collections.Generic;

namespace QuaviTia.Payroll.Persistence.Models
{
    public class SgtblServiceIds
    {
        public string UserId { get; set; }

        public string AccountId { get; set; }
        public string BusinessId { get; set; }
        public string ProductSubscriptionId { get; set; }

        public virtual ICollection<SgtblProductInstances> ProductInstances { get; set; }
    }
}
