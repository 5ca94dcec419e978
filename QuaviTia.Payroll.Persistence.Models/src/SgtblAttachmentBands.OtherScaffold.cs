/*
 * One earnings band for an attachment reference and pay period from EffectiveFrom, with a
 * Deduction that IsPercentage flags as a percentage, plus a MinimumDeduction.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models;

[ExcludeFromCodeCoverage]
public class SgtblAttachmentBands
{
    public int AttachReference { get; set; }

    public byte PayPeriod { get; set; }

    public DateTime EffectiveFrom { get; set; }

    public double? AttachEarningsFrom { get; set; }

    /// <summary>
    /// Only the upper bound is non-nullable, so AttachEarningsFrom can be null while
    /// AttachEarningsTo always holds a value.
    /// </summary>
    public double AttachEarningsTo { get; set; }

    public double? Deduction { get; set; }

    public bool IsPercentage { get; set; }

    public double? MinimumDeduction { get; set; }
}
