/*
 * Maps an attachment type: its descriptions, admin charge settings, type label, status, report
 * order and protected earnings, with the employee attachments that use it.
 */
using System.ComponentModel.DataAnnotations;

namespace QuaviTia.Payroll.Persistence.Models
{
    public partial class SgtblAttachmentType
    {
        /// <summary>
        /// Starting with an empty set keeps the collection non-null on a new instance, so items can
        /// be added before it is saved.
        /// </summary>
        public SgtblAttachmentType()
        {
            SgtblEmployeeAttachment = new HashSet<SgtblEmployeeAttachment>();
        }

        [Key]
        public int AttachReference { get; set; }
        [StringLength(50)]
        public string DefaultDescription { get; set; }
        [StringLength(35)]
        public string AltDescription { get; set; }
        public bool? AdminCharged { get; set; }
        public double? AdminCost { get; set; }
        [StringLength(8)]
        public string AttType { get; set; }
        public short? CalcStatus { get; set; }
        public short? CustomReportOrder { get; set; }
        public int? ProtectedEarnings { get; set; }

        public virtual ICollection<SgtblEmployeeAttachment> SgtblEmployeeAttachment { get; set; }
    }
}
