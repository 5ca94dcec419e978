/*
 * Records one payment line from a processing run, linked to a SgtblUpdateStatus row through
 * HistoryRef and its navigation property. It holds data only.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
	public class SgtblPaymentHistory
    {
        public string HistoryRef { get; set; }
        public short Instance { get; set; }
        public int Reference { get; set; }
        /// <summary>
        /// ProcessDate is a non-nullable DateTime, so an unset record reads DateTime.MinValue
        /// rather than null.
        /// </summary>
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
        /// Amounts come as Cur and Hol pairs plus AmtTotal. AmtTotal is stored, not summed from
        /// AmtCur and AmtHol.
        /// </summary>
        public double? HrsNoCur { get; set; }
        public double? HrsNoHol { get; set; }
        public double? RateAmtCur { get; set; }
        public double? RateAmtHol { get; set; }
        public double? AmtCur { get; set; }
        public double? AmtHol { get; set; }
        public double? AmtTotal { get; set; }
        public double? ValueTd { get; set; }
        /// <summary>
        /// PaymentReference is a non-nullable int here, so an unset value reads 0.
        /// </summary>
        public int PaymentReference { get; set; }
        public bool? Bikflag { get; set; }
        public short? SubType { get; set; }
        public short? TrivialReason { get; set; }
        public bool? UncrystallisedFundsFlag { get; set; }
        public bool? Drflag { get; set; }
        public bool? TerminationPayment { get; set; }
        public virtual SgtblUpdateStatus HistoryRefNavigation { get; set; }
    }
}
