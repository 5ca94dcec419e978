/*
 * Holds an employee's running totals for a tax year as one flat record: gross, tax, NIC,
 * statutory-style payments and weeks, pension, loan and director figures. All values are plain
 * auto-properties with no computed members, so nothing here keeps the totals consistent with one
 * another; the code that writes them must do that. The record links to the employee details object
 * and carries EndOfTaxYear alongside the totals.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public class SgtblEmployeeCumulative
    {
        public int Reference { get; set; }
        /// <summary>
        /// Totals are nullable doubles: null is not zero, and lifted arithmetic spreads it, so
        /// TotalGrossTd 1000 plus P45Gross null gives null. Use GetValueOrDefault() where a missing
        /// total should count as 0.
        /// </summary>
        public double? P45Gross { get; set; }
        public double? P45Tax { get; set; }
        /// <summary>
        /// Because these are doubles, sums of decimal money pick up binary rounding; for example,
        /// 0.1 + 0.2 evaluates to 0.30000000000000004. Round before comparing totals for equality.
        /// </summary>
        public double? TotalGrossTd { get; set; }
        public double? NicgrossTd { get; set; }
        public double? TaxGrossTd { get; set; }
        public double? TotalTaxTd { get; set; }
        public double? StdEarnsTd { get; set; }
        public double? EmployerNictd { get; set; }
        public double? EmployeeNictd { get; set; }
        public double? ConOutEarnsTd { get; set; }
        public double? ConOutEmployeeNictd { get; set; }
        public double? SsppaidTd { get; set; }
        /// <summary>
        /// Week counts such as Sspwks are also doubles, so a fractional value like 2.5 is stored as
        /// is.
        /// </summary>
        public double? Sspwks { get; set; }
        public double? Ssppaid { get; set; }
        public double? SmppaidTd { get; set; }
        public double? SmprecovdTd { get; set; }
        public double? SmpniccompTd { get; set; }
        public double? Smpwks { get; set; }
        public double? PensnEmployeeTd { get; set; }
        public double? PensnEmployerTd { get; set; }
        public double? HolPayTd { get; set; }
        public double? NetPayTd { get; set; }
        public double? CashRndBf { get; set; }
        public double? Class1Acars { get; set; }
        public double? Class1Afuel { get; set; }
        public double? NicholPaid { get; set; }
        public double? NicholPaidNotConOut { get; set; }
        public double? NicholRecovd { get; set; }
        public double? NicholP14 { get; set; }
        public double? AvcamountTd { get; set; }
        public double? PensionableTd { get; set; }
        public double? EmployerRebate { get; set; }
        public double? EmployeeRebate { get; set; }
        public double? PrimaryRebate { get; set; }
        public double? SecondaryRebate { get; set; }
        public double? NicearnsToLel { get; set; }
        public double? NicearnsToEt { get; set; }
        public double? NicearnsToUap { get; set; }
        public double? NicearnsToUel { get; set; }
        public double? TaxCreditsTd { get; set; }
        public double? SlrpaidTd { get; set; }
        public double? TaxRefundsWithheldTd { get; set; }
        public double? TaxRefundsWithheldPrev { get; set; }
        public double? HolidayFund { get; set; }
        /// <summary>
        /// Director amounts repeat as sets of six (gross, earns, Eenic, Ernic, Errebate, Eerebate)
        /// under the suffixes Cur, Prv1, Prv2, Prv3 and AsEe. The Cur set's string and bool sit
        /// further down as DirNicatCurrent and DirNicontCurrent. Code that walks the sets must name
        /// each property, since there is no array.
        /// </summary>
        public double? DirGrossCur { get; set; }
        public double? DirEarnsCur { get; set; }
        public double? DirEeniccur { get; set; }
        public double? DirErniccur { get; set; }
        public double? DirErrebateCur { get; set; }
        public double? DirEerebateCur { get; set; }
        /// <summary>
        /// Each Prv set starts with a string and a non-nullable bool. The bool defaults to false,
        /// so an unset set cannot be told apart from one set to false on purpose.
        /// </summary>
        public string DirNicatPrv1 { get; set; }
        public bool DirNicontPrv1 { get; set; }
        public double? DirGrossPrv1 { get; set; }
        public double? DirEarnsPrv1 { get; set; }
        public double? DirEenicprv1 { get; set; }
        public double? DirErnicprv1 { get; set; }
        public double? DirErrebatePrv1 { get; set; }
        public double? DirEerebatePrv1 { get; set; }
        public string DirNicatPrv2 { get; set; }
        public bool DirNicontPrv2 { get; set; }
        public double? DirGrossPrv2 { get; set; }
        public double? DirEarnsPrv2 { get; set; }
        public double? DirEenicprv2 { get; set; }
        public double? DirErnicprv2 { get; set; }
        public double? DirErrebatePrv2 { get; set; }
        public double? DirEerebatePrv2 { get; set; }
        public string DirNicatPrv3 { get; set; }
        public bool DirNicontPrv3 { get; set; }
        public double? DirGrossPrv3 { get; set; }
        public double? DirEarnsPrv3 { get; set; }
        public double? DirEenicprv3 { get; set; }
        public double? DirErnicprv3 { get; set; }
        public double? DirErrebatePrv3 { get; set; }
        public double? DirEerebatePrv3 { get; set; }
        public double? DirGrossAsEe { get; set; }
        public double? DirEarnsAsEe { get; set; }
        public double? DirEenicasEe { get; set; }
        public double? DirErnicasEe { get; set; }
        public double? DirErrebateAsEe { get; set; }
        public double? DirEerebateAsEe { get; set; }
        public double? DirPrimaryRebateAsEe { get; set; }
        public double? DirSecondaryRebateAsEe { get; set; }
        /// <summary>
        /// These AsEe earnings fields mirror NicearnsToLel through NicearnsToUel above, using the
        /// same band names.
        /// </summary>
        public double? NicearnsToLelasEe { get; set; }
        public double? NicearnsToEtasEe { get; set; }
        public double? NicearnsToUapasEe { get; set; }
        public double? NicearnsToUelasEe { get; set; }
        /// <summary>
        /// DirHasApp is a plain bool, false by default, unlike the nullable amounts around it.
        /// </summary>
        public bool DirHasApp { get; set; }
        public double? NicearnsToEeEtasEe { get; set; }
        public double? NicearnsToErEtasEe { get; set; }
        public double? DirRebateLastNiasEe { get; set; }
        public double? DirActEerebateLastNiasEe { get; set; }
        public double? ActualNirebate { get; set; }
        public double? DirActEerebateLastNi { get; set; }
        public double? DirRebateLastNi { get; set; }
        public double? NicearnsToEeEt { get; set; }
        public double? NicearnsToErEt { get; set; }
        public double? DirGrossLastNi { get; set; }
        /// <summary>
        /// TotLoans is a single nullable total with no per-loan breakdown in this record.
        /// </summary>
        public double? TotLoans { get; set; }
        public double? SpppaidTd { get; set; }
        public double? SpprecovdTd { get; set; }
        public double? SppniccompTd { get; set; }
        public double? Sppwks { get; set; }
        public double? Sppawks { get; set; }
        public double? SappaidTd { get; set; }
        public double? SaprecovdTd { get; set; }
        public double? SapniccompTd { get; set; }
        public double? Sapwks { get; set; }
        /// <summary>
        /// EndOfTaxYear is non-nullable, so a record created without setting it holds
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime EndOfTaxYear { get; set; }
        public double? HolidayFundPaidByEmployer { get; set; }
        public double? WidowOrphans { get; set; }
        public string DirNicatCurrent { get; set; }
        public bool DirNicontCurrent { get; set; }
        public double? SalarySacTd { get; set; }
        public double? QualifyingEarningsTd { get; set; }
        public double? ApcamountTd { get; set; }
        public double? EmployerApcamountTd { get; set; }
        public double? PensionableHrsTd { get; set; }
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
        public double? SpbppaidTd { get; set; }
        public double? SpbprecovdTd { get; set; }
        public double? SpbpniccompTd { get; set; }
        public double? Spbpwks { get; set; }
        /// <summary>
        /// Later fields such as EmployerNICSavedTD end in a capital TD where earlier ones use Td.
        /// Any lookup by property name as a string must match the exact casing.
        /// </summary>
        public double? EmployersClass1Atd { get; set; }
        public double? EmployerNICSavedTD { get; set; }
        public double? SalarySacOtherTD { get; set; }
        public double? SNCPPaidTD { get; set; }
        public double? SNCPRecovdTD { get; set; }
        public double? SNCPNICCompTD { get; set; }
        public double? SNCPWks { get; set; }
        /// <summary>
        /// The SPBPNIR group adds a string postcode and a plain bool beside its three nullable
        /// amounts; the bool defaults to false.
        /// </summary>
        public string SPBPNIRWorkplacePostcode { get; set; }
        public bool SPBPNIRIsDueToMiscarriage { get; set; }
        public double? SPBPNIRPaidTD { get; set; }
        public double? SPBPNIRRecovdTD { get; set; }
        public double? SPBPNIRNICCompTD { get; set; }

        /// <summary>
        /// The navigation to the employee details object starts null until it is assigned or
        /// loaded. It is virtual, so a derived proxy type can override it.
        /// </summary>
        public virtual SgtblEmployeeDetails ReferenceNavigation { get; set; }
    }
}
