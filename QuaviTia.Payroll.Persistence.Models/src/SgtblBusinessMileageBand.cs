/*
 * A mileage band under MileReference that covers MileBandFrom to MileBandTo, with an optional
 * BenefitPercentage.
 */
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models;

[ExcludeFromCodeCoverage]
public class SgtblBusinessMileageBand
{
    public short MileReference { get; set; }

    public int MileBand { get; set; }

    public int MileBandFrom { get; set; }

    public int MileBandTo { get; set; }

    public double? BenefitPercentage { get; set; }
}
