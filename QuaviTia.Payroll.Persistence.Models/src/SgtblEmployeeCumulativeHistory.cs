/*
 * Stores a snapshot of cumulative totals under a string HistoryRef and links it to an update
 * status object. Most fields share names and types with the cumulative class. There is no
 * Reference, EndOfTaxYear, director or rebate field here, so only the matching subset can be
 * carried across, one property at a time.
 */
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public class SgtblEmployeeCumulativeHistory
    {
        /// <summary>
        /// HistoryRef is a string, so both null and empty are possible, and nothing here rejects
        /// either.
        /// </summary>
        public string HistoryRef { get; set; }
        public double? P45Gross { get; set; }
        public double? P45Tax { get; set; }
        public double? TotalGrossTd { get; set; }
        public double? NicgrossTd { get; set; }
        public double? TaxGrossTd { get; set; }
        public double? TotalTaxTd { get; set; }
        public double? StdEarnsTd { get; set; }
        public double? EmployerNictd { get; set; }
        public double? EmployeeNictd { get; set; }
        /// <summary>
        /// As in the cumulative class, totals are nullable doubles: null differs from zero and
        /// makes any lifted sum null. For example, SsppaidTd 50 plus Ssppaid null gives null.
        /// </summary>
        public double? SsppaidTd { get; set; }
        public double? Sspwks { get; set; }
        public double? Ssppaid { get; set; }
        public double? SmppaidTd { get; set; }
        public double? Smpwks { get; set; }
        public double? PensnEmployerTd { get; set; }
        public double? PensnEmployeeTd { get; set; }
        public double? HolPayTd { get; set; }
        public double? NetPayTd { get; set; }
        public double? SappaidTd { get; set; }
        public double? Sapwks { get; set; }
        public double? SpppaidTd { get; set; }
        public double? Sppwks { get; set; }
        public double? Sppawks { get; set; }
        public double? SalarySacTd { get; set; }
        public double? NicearnsToLel { get; set; }
        public double? NicearnsToEt { get; set; }
        public double? NicearnsToUap { get; set; }
        public double? NicearnsToUel { get; set; }
        public double? SlrpaidTd { get; set; }
        public double? SmprecovdTd { get; set; }
        public double? SmpniccompTd { get; set; }
        public double? SpprecovdTd { get; set; }
        public double? SppniccompTd { get; set; }
        public double? SaprecovdTd { get; set; }
        public double? SapniccompTd { get; set; }
        public double? ShPppaidTd { get; set; }
        public double? ShPpwks { get; set; }
        public double? ShPprecovdTd { get; set; }
        public double? ShPpniccompTd { get; set; }
        public double? ForeignTaxCreditTd { get; set; }
        public double? AdjustedTaxPaidTd { get; set; }
        public double? TotalBiKpaymentTd { get; set; }
        public double? TotalTaxableBiKpaymentTd { get; set; }
        public double? TotalNiableBiKpaymentTd { get; set; }
        public double? PglrpaidTd { get; set; }
        public double? DrpaidTd { get; set; }
        public double? DrniablePaidTd { get; set; }
        /// <summary>
        /// ApcemployerTd and ApcemployeeTd are int?, unlike the double? amounts around them. An
        /// explicit cast from double drops the fraction toward zero, so 12.75 becomes 12 and -1.5
        /// becomes -1. In an unchecked context, a value beyond the int range gives an unspecified
        /// result.
        /// </summary>
        public int? ApcemployerTd { get; set; }
        public int? ApcemployeeTd { get; set; }
        public double? SpbppaidTd { get; set; }
        public double? SpbprecovdTd { get; set; }
        public double? SpbpniccompTd { get; set; }
        public double? Spbpwks { get; set; }
        public double? EmployersClass1Atd { get; set; }
        public double? EmployerNICSavedTD { get; set; }
        public double? SalarySacOtherTD { get; set; }
        public double? SNCPPaidTD { get; set; }
        public double? SNCPRecovdTD { get; set; }
        public double? SNCPNICCompTD { get; set; }
        public double? SNCPWks { get; set; }
        public string SPBPNIRWorkplacePostcode { get; set; }
        /// <summary>
        /// SPBPNIRIsDueToMiscarriage is a plain bool, so it reads false until it is set.
        /// </summary>
        public bool SPBPNIRIsDueToMiscarriage { get; set; }
        public double? SPBPNIRPaidTD { get; set; }
        public double? SPBPNIRRecovdTD { get; set; }
        public double? SPBPNIRNICCompTD { get; set; }

        /// <summary>
        /// The navigation to the update status starts null until it is assigned or loaded.
        /// </summary>
        public virtual SgtblUpdateStatus HistoryRefNavigation { get; set; }
    }
}
