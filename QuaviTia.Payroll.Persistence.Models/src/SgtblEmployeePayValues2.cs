using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models;

/// <summary>
/// A second row of period values for the same employee, split out of SgtblEmployeePayValues and
/// keyed by the same Reference.
/// </summary>
[ExcludeFromCodeCoverage]
public class SgtblEmployeePayValues2
{
    /// <summary>
    /// Employee Reference
    /// </summary>
    public int Reference { get; set; }

    public bool OnHoliday { get; set; }

    /// <summary>
    /// Short columns, so any value written here must fit in the range of a 16-bit integer.
    /// </summary>
    public short? HolPrd { get; set; }

    public double? HolBase { get; set; }

    public double? HolPay { get; set; }

    /// <summary>
    /// StartPiwdate and EndPiwdate bound one period; keep the start on or before the end when both
    /// are set.
    /// </summary>
    public DateTime? StartPiwdate { get; set; }

    public double? Sspwks { get; set; }

    public short? Sspband { get; set; }

    public double? Smpwks { get; set; }

    public double? Smprecovd { get; set; }

    public double? Smpniccomp { get; set; }

    public double? NicholRecovd { get; set; }

    public short? RefundFlag { get; set; }

    public string ChequeNo { get; set; }

    /// <summary>
    /// The Cur and Hol pairs split each amount between current pay and holiday pay paid ahead; the
    /// total for a run is the sum of the two.
    /// </summary>
    public double? EmployerPensCur { get; set; }

    public double? EmployerPensHol { get; set; }

    public double? EmployeePensCur { get; set; }

    public double? EmployeePensHol { get; set; }

    /// <summary>
    /// Not nullable, unlike most flags here, so a row read from the database always has a value for
    /// it.
    /// </summary>
    public bool User8Wks { get; set; }

    /// <summary>
    /// Min pay from ERS due to comps (Rus)
    /// </summary>
    public double? ErsMinPayComps { get; set; }

    /// <summary>
    /// Min pay from EES due to comps (Rus)
    /// </summary>
    public double? EesMinPayComps { get; set; }

    /// <summary>
    /// ProcessMonth, ProcessWeek and ProcessYear are stored apart from ProcessDate; they are not
    /// derived from it here, so they should be updated together.
    /// </summary>
    public DateTime? ProcessDate { get; set; }

    public short? ProcessMonth { get; set; }

    public short? ProcessWeek { get; set; }

    public short? ProcessYear { get; set; }

    public double? TotalAttachCur { get; set; }

    public double? TotalAttachHol { get; set; }

    public double? TotalAttach { get; set; }

    public double? NicholNotConOut { get; set; }

    public short? WaitDays { get; set; }

    public DateTime? EndPiwdate { get; set; }

    public double? AvcamountCur { get; set; }

    public double? AvcamountHol { get; set; }

    public double? Pensionable { get; set; }

    public double? EmployerRebate { get; set; }

    public double? EmployeeRebate { get; set; }

    /// <summary>
    /// Tax credits settled this tax week
    /// </summary>
    public double? TaxCreditsCur { get; set; }

    public double? TaxCreditsHol { get; set; }

    /// <summary>
    /// SLR Payment for this week
    /// </summary>
    public double? SlrpaymentCur { get; set; }

    public double? SlrpaymentHol { get; set; }

    /// <summary>
    /// Amount already paid
    /// </summary>
    public double? EmployeeRebatePaid { get; set; }

    public double? TotalAttachCosts { get; set; }

    public double? PrimaryRebate { get; set; }

    public double? SecondaryRebate { get; set; }

    /// <summary>
    /// The Recalc flags are nullable; null and false can mean different things to the code that
    /// reads them.
    /// </summary>
    public bool? RecalcSmpentitlement { get; set; }

    public double? Sapwks { get; set; }

    public double? Saprecovd { get; set; }

    public double? Sapniccomp { get; set; }

    public bool? RecalcSapentitlement { get; set; }

    public double? Sppwks { get; set; }

    public double? Sppawks { get; set; }

    public double? Spprecovd { get; set; }

    public double? Sppniccomp { get; set; }

    public bool? RecalcSppentitlement { get; set; }

    /// <summary>
    /// Day 1 Start and Explicit Sickness
    /// </summary>
    public double? SsppaidTd { get; set; }

    /// <summary>
    /// Weeks SMP Currently Due
    /// </summary>
    public double? SmpweeksCurrentlyDue { get; set; }

    /// <summary>
    /// Weeks SAP Currently Due
    /// </summary>
    public double? SapweeksCurrentlyDue { get; set; }

    /// <summary>
    /// Weeks SPP Currently Due
    /// </summary>
    public double? SppweeksCurrentlyDue { get; set; }

    /// <summary>
    /// Weeks SPPA Currently Due
    /// </summary>
    public double? SppaweeksCurrentlyDue { get; set; }

    /// <summary>
    /// Qualifying Earnings Values
    /// </summary>
    public double? QualifyingEarnings { get; set; }

    public double? QualifyingEarningsHol { get; set; }

    /// <summary>
    /// The Minimum, Total and Hol groups repeat the same pension minimums for holiday pay;
    /// TotalMinimum is expected to equal the employee minimum plus the employer minimum.
    /// </summary>
    public double? EmployeeMinimum { get; set; }

    public double? EmployerMinimum { get; set; }

    public double? TotalMinimum { get; set; }

    public double? EmployeeMinimumHol { get; set; }

    public double? EmployerMinimumHol { get; set; }

    public double? TotalMinimumHol { get; set; }

    /// <summary>
    /// Standard or enhanced job holder
    /// </summary>
    public short? JobHolderStatus { get; set; }

    /// <summary>
    /// A short code whose meanings are defined outside this class; match the values used by the
    /// calculation code.
    /// </summary>
    public short? AutoEnrolmentStatus { get; set; }

    public double? QualifyingEarningsBelowAethreshold { get; set; }

    public double? ApcamountCur { get; set; }

    public double? ApcamountHol { get; set; }

    public double? EmployerApcamountCur { get; set; }

    public double? EmployerApcamountHol { get; set; }

    public double? PensionableHrsCur { get; set; }

    public double? PensionableHrsHol { get; set; }

    public double? ShPpwks { get; set; }

    /// <summary>
    /// Weeks / Amount of SHPP settled this tax week
    /// </summary>
    public double? ShPprecovd { get; set; }

    public double? ShPpniccomp { get; set; }

    public double? ShPpwksCurrentlyDue { get; set; }

    public double? ForeignTaxCreditCur { get; set; }

    public double? ForeignTaxCreditHol { get; set; }

    public double? AdjustedTaxPaid { get; set; }

    public double? ForeignTaxCreditTd { get; set; }

    /// <summary>
    /// (Recovered / NT Foreign Tax Credit)
    /// </summary>
    public double? AdjustedTaxPaidTd { get; set; }

    public double? TotalBiKpaymentCur { get; set; }

    public double? TotalBiKpaymentHol { get; set; }

    public double? TotalTaxableBiKpaymentCur { get; set; }

    public double? TotalTaxableBiKpaymentHol { get; set; }

    public double? TotalNiableBiKpaymentCur { get; set; }

    public double? TotalNiableBiKpaymentHol { get; set; }

    public double? QualifyingEarningsForAssessment { get; set; }

    /// <summary>
    /// Amount of PGLR settled this tax week - Rus
    /// </summary>
    public double? PglrpaymentCur { get; set; }

    public double? PglrpaymentHol { get; set; }

    /// <summary>
    /// Amount of DR settled this tax week - Rus
    /// </summary>
    public double? DrpaymentCur { get; set; }

    public double? DrpaymentHol { get; set; }

    /// <summary>
    /// Amount of DR settled this tax week as seen by NI
    /// </summary>
    public double? DrniablePaymentCur { get; set; }

    public double? DrniablePaymentHol { get; set; }

    public double? Spbpwks { get; set; }

    public double? Spbprecovd { get; set; }

    public double? Spbpniccomp { get; set; }

    public double? SpbpweeksCurrentlyDue { get; set; }

    /// <summary>
    /// Shares the key Reference with SgtblEmployeeDetails, so it is one-to-one with an employee.
    /// </summary>
    public virtual SgtblEmployeeDetails ReferenceNavigation { get; set; }
}
