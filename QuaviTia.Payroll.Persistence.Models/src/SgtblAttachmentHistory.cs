/*
 * Maps a row of sgtbl_AttachmentHistory: a snapshot of one attachment's deductions, protected
 * earnings, carried-forward amounts and to-date totals. Each row is keyed by a 24-character
 * HistoryRef plus an Instance number. HistoryRef is also the foreign key to SgtblUpdateStatus, so
 * each row hangs off one status row and is reached from that row's SgtblAttachmentHistory
 * collection.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace QuaviTia.Payroll.Persistence.Models
{
    [Table("sgtbl_AttachmentHistory")]
    public partial class SgtblAttachmentHistory
    {
        [Key]
        [Column("HistoryRef")]
        [StringLength(24)]
        public string HistoryRef { get; set; }
        /// <summary>
        /// Instance tells apart history rows that share one HistoryRef; the pair forms the key
        /// declared in the configuration class.
        /// </summary>
        [Key]
        public short Instance { get; set; }
        public double? AdminCost { get; set; }
        [Column("AdminCostTD")]
        public double? AdminCostTd { get; set; }
        public double? AmtDednCur { get; set; }
        public double? AmtDednHol { get; set; }
        public double? AmtPercCur { get; set; }
        public double? AmtPercHol { get; set; }
        [Column("AttachCF")]
        public double? AttachCf { get; set; }
        [Column("AttachCFCur")]
        public double? AttachCfcur { get; set; }
        public double? AttachEarnsCur { get; set; }
        public double? AttachEarnsHol { get; set; }
        public int AttachReference { get; set; }
        [Column("AttachTD")]
        public double? AttachTd { get; set; }
        public short CalcPriority { get; set; }
        [StringLength(50)]
        public string DefaultDescription { get; set; }
        [StringLength(35)]
        public string AltDescription { get; set; }
        [StringLength(30)]
        public string CourtReference { get; set; }
        public DateTime? OrderIssuedDate { get; set; }
        public DateTime? ProcessDate { get; set; }
        public double? PredTotalAmt { get; set; }
        public double? ProtdEarns { get; set; }
        [Column("ProtdEarnsCF")]
        public double? ProtdEarnsCf { get; set; }
        [Column("ProtdEarnsCFCur")]
        public double? ProtdEarnsCfcur { get; set; }
        public double? ProtdEarnsCur { get; set; }
        public double? ProtdEarnsHol { get; set; }
        public int Reference { get; set; }
        public double? TotalAmtDedn { get; set; }
        public double? TotalAttachEarns { get; set; }
        [Column("TotalDeductedTD")]
        public double? TotalDeductedTd { get; set; }
        public double? TotalProtdEarns { get; set; }

        /// <summary>
        /// Navigation to the status row whose HistoryRef matches this one. InverseProperty pairs it
        /// with the collection on SgtblUpdateStatus so EF Core sees one relationship, not two.
        /// </summary>
        [ForeignKey("HistoryRef")]
        [InverseProperty("SgtblAttachmentHistory")]
        public virtual SgtblUpdateStatus HistoryRefNavigation { get; set; }
    }
}
