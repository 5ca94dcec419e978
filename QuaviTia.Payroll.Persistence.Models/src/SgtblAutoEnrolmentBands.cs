/*
 * Auto-enrolment figures valid from a date within a tax year: a lower threshold, an earnings
 * trigger and an upper threshold. Each appears unsuffixed and again for weekly, two-weekly,
 * four-weekly and monthly periods.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models;

[ExcludeFromCodeCoverage]
public class SgtblAutoEnrolmentBands
{
    /// <summary>
    /// EndOfTaxYear and ValidFrom are non-nullable, unlike every threshold, so each row always
    /// carries both dates.
    /// </summary>
    public DateTime EndOfTaxYear { get; set; }

    public DateTime ValidFrom { get; set; }

    public double? LowerThreshold { get; set; }

    public double? EarningsTrigger { get; set; }

    public double? UpperThreshold { get; set; }

    /// <summary>
    /// The per-period values are stored as given; nothing in this class derives them from the
    /// unsuffixed figures.
    /// </summary>
    public double? LowerThresholdWeekly { get; set; }

    public double? EarningsTriggerWeekly { get; set; }

    public double? UpperThresholdWeekly { get; set; }

    public double? LowerThresholdMonthly { get; set; }

    public double? EarningsTriggerMonthly { get; set; }

    public double? UpperThresholdMonthly { get; set; }

    public double? LowerThreshold2Weekly { get; set; }

    public double? EarningsTrigger2Weekly { get; set; }

    public double? UpperThreshold2Weekly { get; set; }

    public double? LowerThreshold4Weekly { get; set; }

    public double? EarningsTrigger4Weekly { get; set; }

    public double? UpperThreshold4Weekly { get; set; }

    public int? SequenceId { get; set; }
}
