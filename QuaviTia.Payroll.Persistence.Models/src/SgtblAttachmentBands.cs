/*
 * Holds one earnings band of an attachment type for a pay period and start date, with its
 * deduction, minimum deduction and whether the deduction is a percentage.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace QuaviTia.Payroll.Persistence.Models
{
    public partial class SgtblAttachmentBands
    {
        [Key]
        public int AttachReference { get; set; }
        [Key]
        public byte PayPeriod { get; set; }
        [Key]
        public DateTime EffectiveFrom { get; set; }
        [Key]
        public double AttachEarningsTo { get; set; }
        public double? AttachEarningsFrom { get; set; }
        public double? Deduction { get; set; }
        public double? MinimumDeduction { get; set; }
        public bool IsPercentage { get; set; }
    }
}
