/*
 * Stores one snapshot of pay values for a processing run as a flat record, tied to a
 * SgtblUpdateStatus row by the HistoryRef string and its navigation property. It performs no
 * calculation. Totals, to-date figures and their Cur and Hol variants are all stored values
 * written by other code. Most numbers are nullable doubles, so an absent figure stays null rather
 * than reading as zero.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// Excludes this data-only class from code coverage measurement.
    /// </summary>
    [ExcludeFromCodeCoverage]
	public class SgtblPayValuesHistory
    {
        /// <summary>
        /// Setting HistoryRef does not change HistoryRefNavigation, or the reverse, so a record
        /// built by hand must set both consistently.
        /// </summary>
        public string HistoryRef { get; set; }
        /// <summary>
        /// Reference and ProcessDate are nullable here, while SgtblPaymentHistory declares them
        /// non-nullable, so copying values across needs a null check.
        /// </summary>
        public int? Reference { get; set; }
        public DateTime? ProcessDate { get; set; }
        public double? TotalGross { get; set; }
        public double? GrossForTax { get; set; }
        public double? GrossForTaxTd { get; set; }
        public double? GrossForNic { get; set; }
        public double? FreePayTd { get; set; }
        public double? AddPayTd { get; set; }
        public double? AdjustTaxPayTd { get; set; }
        public double? PreTaxPay { get; set; }
        public double? PreTaxDed { get; set; }
        /// <summary>
        /// TaxDue and TaxDueTd are stored side by side, and neither is derived from the other here.
        /// </summary>
        public double? TaxDueTd { get; set; }
        public double? TaxDue { get; set; }
        public double? KcodeRegLimit { get; set; }
        public double? TaxPaid { get; set; }
        public double? TaxNotCol { get; set; }
        public double? TaxPaidTd { get; set; }
        public double? PstTaxPay { get; set; }
        public double? PstTaxDed { get; set; }
        public double? CourtOrders { get; set; }
        public double? StdNicearns { get; set; }
        public double? EmployeeNic { get; set; }
        public double? EmployerNic { get; set; }
        public double? ConOutNicearns { get; set; }
        public double? ConOutNicemployee { get; set; }
        /// <summary>
        /// NetPay1, NetPay2 and RndNetPay are stored alongside CashRndBf and CashRndCf. This class
        /// performs no rounding.
        /// </summary>
        public double? NetPay1 { get; set; }
        public double? CashRndBf { get; set; }
        public double? NetPay2 { get; set; }
        public double? CashRndCf { get; set; }
        public double? RndNetPay { get; set; }
        public string TaxCode { get; set; }
        /// <summary>
        /// A nullable bool has three states, so null here is distinct from false.
        /// </summary>
        public bool? Wk1BasisFlag { get; set; }
        public double? Ssppaid { get; set; }
        public double? Smppaid { get; set; }
        public string Nicat { get; set; }
        public bool? ConOutFlag { get; set; }
        public double? NicholNotConOut { get; set; }
        public double? EmployerRebate { get; set; }
        public double? NicearnsToLel { get; set; }
        public double? NicearnsToEt { get; set; }
        public double? NicearnsToUap { get; set; }
        public double? NicearnsToUel { get; set; }
        public double? EmployeeRebate { get; set; }
        public double? NicearnsToEeEt { get; set; }
        public double? NicearnsToErEt { get; set; }
        public double? TaxCreditsCur { get; set; }
        public double? TaxCreditsHol { get; set; }
        /// <summary>
        /// Values ending Cur and Hol are stored as separate properties. The class keeps no total of
        /// each pair, so any sum is computed by the reader.
        /// </summary>
        public double? SlrpaymentCur { get; set; }
        public double? SlrpaymentHol { get; set; }
        public double? StdNicearnsHol { get; set; }
        public double? TaxRefundWithheld { get; set; }
        public double? PaidTaxRefundWithheld { get; set; }
        /// <summary>
        /// EmploymentStatus is a nullable short with no validation, so its allowed values depend on
        /// the code that writes it.
        /// </summary>
        public short? EmploymentStatus { get; set; }
        public double? EmployeeRebatePaid { get; set; }
        public double? TotalAttachCosts { get; set; }
        public double? Pensionable { get; set; }
        public double? HolidayFundTd { get; set; }
        public double? HolidayFundPaid { get; set; }
        public double? HolidayFundAccrued { get; set; }
        public int? HolidaySchemeRef { get; set; }
        public double? HolidayFundPaidHol { get; set; }
        public double? HolidayFundAccruedHol { get; set; }
        public double? PrimaryRebate { get; set; }
        public double? SecondaryRebate { get; set; }
        public double? DirEeniccur { get; set; }
        public double? DirErniccur { get; set; }
        public double? DirErrebateCur { get; set; }
        public double? DirEerebateCur { get; set; }
        /// <summary>
        /// Three Prv groups repeat the same fields with suffixes 1 to 3. DirNicontPrvN is a
        /// non-nullable bool and reads false when unset, while the amounts around it can be null.
        /// </summary>
        public string DirNicatPrv1 { get; set; }
        public bool DirNicontPrv1 { get; set; }
        public double? DirEenicprv1 { get; set; }
        public double? DirErnicprv1 { get; set; }
        public double? DirErrebatePrv1 { get; set; }
        public double? DirEerebatePrv1 { get; set; }
        public double? DirEarnsAdjPrv1 { get; set; }
        public string DirNicatPrv2 { get; set; }
        public bool DirNicontPrv2 { get; set; }
        public double? DirEenicprv2 { get; set; }
        public double? DirErnicprv2 { get; set; }
        public double? DirErrebatePrv2 { get; set; }
        public double? DirEerebatePrv2 { get; set; }
        public double? DirEarnsAdjPrv2 { get; set; }
        public string DirNicatPrv3 { get; set; }
        public bool DirNicontPrv3 { get; set; }
        public double? DirEenicprv3 { get; set; }
        public double? DirErnicprv3 { get; set; }
        public double? DirErrebatePrv3 { get; set; }
        public double? DirEerebatePrv3 { get; set; }
        public double? DirEarnsAdjPrv3 { get; set; }
        public double? RndNetPaySecAcc { get; set; }
        public bool? ManualNi { get; set; }
        public double? NetForGrossCur { get; set; }
        public double? NetForGrossHol { get; set; }
        public bool? PayByNet { get; set; }
        public double? TaxCostOfNetPay { get; set; }
        public double? NicostOfNetPay { get; set; }
        public double? CostOfNetPay { get; set; }
        public double? TotalLoansPaid { get; set; }
        public double? TotalLoansPaidHol { get; set; }
        public double? Sappaid { get; set; }
        public double? Spppaid { get; set; }
        public double? HolidayFundPaidByEmployer { get; set; }
        public double? SalarySacAmount { get; set; }
        public double? GrossForSalarySac { get; set; }
        /// <summary>
        /// BacshashRandomString and Bacshash are plain strings stored together, and nothing here
        /// computes or checks the hash.
        /// </summary>
        public string BacshashRandomString { get; set; }
        public string Bacshash { get; set; }
        public double? QualifyingEarnings { get; set; }
        public double? QualifyingEarningsHol { get; set; }
        public double? QualifyingEarningsBelowAethreshold { get; set; }
        public double? ShPppaid { get; set; }
        public double? ForeignTaxCreditCur { get; set; }
        public double? ForeignTaxCreditHol { get; set; }
        public double? AdjustedTaxPaid { get; set; }
        /// <summary>
        /// StudentLoanPlanType is a nullable int with no range check, so any integer is accepted.
        /// </summary>
        public int? StudentLoanPlanType { get; set; }
        public double? TotalBiKpaymentCur { get; set; }
        public double? TotalBiKpaymentHol { get; set; }
        public double? TotalTaxableBiKpaymentCur { get; set; }
        public double? TotalTaxableBiKpaymentHol { get; set; }
        public double? TotalNiableBiKpaymentCur { get; set; }
        public double? TotalNiableBiKpaymentHol { get; set; }
        public double? PglrpaymentCur { get; set; }
        public double? PglrpaymentHol { get; set; }
        public double? DrpaymentCur { get; set; }
        public double? DrpaymentHol { get; set; }
        public double? DrniablePaymentCur { get; set; }
        public double? DrniablePaymentHol { get; set; }
        public double? Spbppaid { get; set; }
        public double? EmployersClass1A { get; set; }
        public double? Sncppaid { get; set; }

        /// <summary>
        /// This is the related SgtblUpdateStatus row. It is declared virtual, so a derived type can
        /// override it, and it stays null unless something assigns it.
        /// </summary>
        public virtual SgtblUpdateStatus HistoryRefNavigation { get; set; }
    }
}
