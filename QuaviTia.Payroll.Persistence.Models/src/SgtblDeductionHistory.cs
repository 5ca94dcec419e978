/*
 * Holds one deduction history row as plain data, linked to an SgtblUpdateStatus through
 * HistoryRefNavigation.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// Represents the SgtblDeductionHistory Entity in DB.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SgtblDeductionHistory
    {
        public string HistoryRef { get; set; }
        public short Instance { get; set; }
        public int Reference { get; set; }
        public DateTime ProcessDate { get; set; }
        public string Status { get; set; }
        public string Description { get; set; }
        public bool TaxFlag { get; set; }
        public bool Nicflag { get; set; }
        public bool PensnFlag { get; set; }
        public bool Ccaeoflag { get; set; }
        public bool Ctaeoflag { get; set; }
        public bool OtherAttachFlag { get; set; }
        /// <summary>
        /// The hours, rate and amount fields are nullable doubles, so null marks a missing value;
        /// in a lifted addition, a null operand makes the sum null, so totals must skip or replace
        /// nulls.
        /// </summary>
        public double? HrsNoCur { get; set; }
        public double? HrsNoHol { get; set; }
        public double? RateAmtCur { get; set; }
        public double? RateAmtHol { get; set; }
        public double? AmtCur { get; set; }
        public double? AmtHol { get; set; }
        public double? AmtTotal { get; set; }
        public double? ValueTd { get; set; }
        public int DeductionReference { get; set; }
        public bool? SalarySacrifice { get; set; }
        public bool? ChildcareVoucher { get; set; }
        /// <summary>
        /// The navigation is virtual, and this class never sets it, so it stays null unless
        /// something assigns or loads it.
        /// </summary>
        public virtual SgtblUpdateStatus HistoryRefNavigation { get; set; }
    }
}
