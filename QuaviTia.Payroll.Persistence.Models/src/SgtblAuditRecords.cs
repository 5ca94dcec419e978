/*
 * Maps one audit entry: who acted, when, which event type and up to 100 characters of details,
 * keyed by Reference and Instance together.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace QuaviTia.Payroll.Persistence.Models
{
    public partial class SgtblAuditRecords
    {
        [Key]
        public int Reference { get; set; }
        [Key]
        public int Instance { get; set; }
        public DateTime? EventDate { get; set; }
        public DateTime? DateOfAction { get; set; }
        [StringLength(30)]
        public string UserName { get; set; }
        public int? EventType { get; set; }
        [StringLength(100)]
        public string Details { get; set; }
    }
}
