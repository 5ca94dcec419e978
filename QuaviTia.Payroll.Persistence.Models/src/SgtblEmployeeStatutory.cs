using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models;

/// <summary>
/// One statutory payment record, whose kind is picked by PaymentType.
/// </summary>
[ExcludeFromCodeCoverage]
public class SgtblEmployeeStatutory
{
    public int Reference { get; set; }

    /// <summary>
    /// Statutory Payment Type
    /// Identifies if it is SMP/SSP/SAP etc
    /// </summary>
    public short PaymentType { get; set; }

    /// <summary>
    /// The meaning of many of the fields that follow depends on PaymentType, as noted in their
    /// comments.
    /// </summary>
    public bool? ManualPaymentFlag { get; set; }

    /// <summary>
    /// Used for SAP, SMP and SPP.
    /// </summary>
    public DateTime? MatchingDate { get; set; }

    public DateTime? BabyDueDate { get; set; }

    public DateTime? BabyDeliveredDate { get; set; }

    public DateTime? EndedWorkDate { get; set; }

    public DateTime? ReturnedWorkDate { get; set; }

    public short? WeeksWorked { get; set; }

    public short? WeeksTradeDispute { get; set; }

    public double? AverageWeeklyPay { get; set; }

    public bool? EvidenceReceivedFlag { get; set; }

    public bool? PrematureBirthFlag { get; set; }

    public bool? StartedBySicknessFlag { get; set; }

    /// <summary>
    /// Set True if the employee is eligible for SSP and the
    /// net earnings figure falls below the year's threshold.
    /// The user has a right to recalculate the entitlement.
    /// </summary>
    public bool? RecalcEntitlementFlag { get; set; }

    /// <summary>
    /// The PrvYr fields keep last year's rates and weeks next to this year's, so a claim that spans
    /// tax years can pay each part at its own rate.
    /// </summary>
    public double? StandardPayRate { get; set; }

    public double? HigherPayRate { get; set; }

    public short? StandardPayWeeks { get; set; }

    public short? HigherPayWeeks { get; set; }

    public double? StandardPayRatePrvYr { get; set; }

    public double? HigherPayRatePrvYr { get; set; }

    public short? StandardPayWeeksPrvYr { get; set; }

    public short? HigherPayWeeksPrvYr { get; set; }

    /// <summary>
    /// For SMP, SPP and SAP
    /// SSP is the first day of sickness
    /// </summary>
    public DateTime? PaymentStartDate { get; set; }

    /// <summary>
    /// Set during calculations. SPL / SPP.
    /// </summary>
    public DateTime? QualifyingWeek { get; set; }

    /// <summary>
    /// SPP Only
    /// </summary>
    public double? TotalPaidTd { get; set; }

    /// <summary>
    /// SPP Only
    /// </summary>
    public double? WeeksPaidTd { get; set; }

    /// <summary>
    /// For SAP, SMP and SPP
    /// </summary>
    public double? TotalRecoveredTd { get; set; }

    public double? TotalCompensationTd { get; set; }

    /// <summary>
    /// This is the Remaining entitlement for SAP, SMP and SPP
    /// For SSP it contains number of days.
    /// It also contains the amount of SPL to pay for the current tax period
    /// </summary>
    public double? TotalToPay { get; set; }

    /// <summary>
    /// Applicable to SMP only
    /// </summary>
    public double? WeeksToPay { get; set; }

    /// <summary>
    /// At the start of a calc run, this is the max possible SMP recovery.
    /// This is the amount that the employer can ask for
    /// </summary>
    public double? TotalToRecover { get; set; }

    public double? TotalCompensation { get; set; }

    /// <summary>
    /// The ThisPeriod fields count just the current period, while Kitdays and SpliTdays keep the
    /// running totals.
    /// </summary>
    public short? Kitdays { get; set; }

    public short? WeeksWorkedThisPeriod { get; set; }

    public short? KitdaysThisPeriod { get; set; }

    public string PartnerForenames { get; set; }

    public string PartnerSurname { get; set; }

    /// <summary>
    /// Free text with no format check here.
    /// </summary>
    public string PartnerNino { get; set; }

    public short? SpliTdays { get; set; }

    public short? SpliTdaysThisPeriod { get; set; }

    public bool? ShPpdeclaration { get; set; }

    public short? ShPpweeksAvailable { get; set; }

    public short? ShPpweeksToTake { get; set; }

    public short? ShPpweeksTakenTd { get; set; }

    public double? InstantShPpdaysToTake { get; set; }

    /// <summary>
    /// ShPP Data and Flags
    /// </summary>
    public short? ShPpinvokedFrom { get; set; }

    public DateTime? DateOfDeath { get; set; }

    public DateTime? EndedWork2ndAbsence { get; set; }

    public short? DaysWorked1stAbsence { get; set; }

    public short? DaysWorked2ndAbsence { get; set; }

    public DateTime? CareStartDate { get; set; }

    /// <summary>
    /// Flag indicating whether the employee is working in NIR
    /// </summary>
    public bool IsNorthernIrelandEmployee { get; set; }

    /// <summary>
    /// Employee's main place of work in Northern Ireland
    /// </summary>
    public string SPBPNIRWorkplacePostcode { get; set; }

    /// <summary>
    /// Flag indicating if SPBP is claimed due to loss pregnany
    /// </summary>
    public bool SPBPNIRIsDueToMiscarriage { get; set; }
    public virtual SgtblEmployeeDetails ReferenceNavigation { get; set; }
}
