/*
 * Holds one licence. ProductInstanceId stores the instance key and ProductInstance the object.
 * Expires is non-nullable and defaults to DateTime.MinValue.
 */
using System;

namespace QuaviTia.Payroll.Persistence.Models
{
    public class SgtblProductLicences
    {
        public string ID { get; set; }

        public string ProductInstanceId { get; set; }
        public string ProductLicenseType { get; set; }
        public DateTime Expires { get; set; }

        public SgtblProductInstances ProductInstance { get; set; }
    }
}
