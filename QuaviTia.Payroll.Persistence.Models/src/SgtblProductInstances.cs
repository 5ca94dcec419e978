/*
 * Links a string-keyed instance to one SgtblServiceIds object and to many SgtblProductLicences.
 * Unlike most models here, it has no ExcludeFromCodeCoverage attribute.
 */
using System.Collections.Generic;

namespace QuaviTia.Payroll.Persistence.Models
{
    public class SgtblProductInstances
    {
        public string ID { get; set; }

        public string UserId { get; set; }
        public string TenantId { get; set; }
        public string ProductCode { get; set; }

        public virtual SgtblServiceIds ServiceIds { get; set; }
        public virtual ICollection<SgtblProductLicences> ProductLicences { get; set; }
    }
}
