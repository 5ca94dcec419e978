/*
 * Holds one audit logging setting per EventType: a Logging flag and an optional Enabled value.
 */
using System.ComponentModel.DataAnnotations;

namespace QuaviTia.Payroll.Persistence.Models
{
    public partial class SgtblAuditLogSettings
    {
        [Key]
        public short EventType { get; set; }
        public bool Logging { get; set; }
        public short? Enabled { get; set; }
    }
}
