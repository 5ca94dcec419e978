/*
 * Records one step in a loan's history: process date, BalanceBf and BalanceCf, amounts paid,
 * status and description. HistoryRefNavigation links it to the SgtblUpdateStatus record for its
 * HistoryRef.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public partial class SgtblLoanHistory
    {
        public string HistoryRef { get; set; }
        public int Instance { get; set; }
        public int? Reference { get; set; }
        public int? LoanReference { get; set; }
        public DateTime? ProcessDate { get; set; }
        public double? BalanceBf { get; set; }
        public double? BalanceCf { get; set; }
        public int? Status { get; set; }
        /// <summary>
        /// Paid amounts are split into Cur and Hol parts, held in separate nullable properties.
        /// </summary>
        public double? AmtPaidCur { get; set; }
        public double? AmtPaidHol { get; set; }
        public string Description { get; set; }

        public virtual SgtblUpdateStatus HistoryRefNavigation { get; set; }
    }
}
