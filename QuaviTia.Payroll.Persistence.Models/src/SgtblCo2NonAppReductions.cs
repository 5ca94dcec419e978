/*
 * For each tax year, a range from Ccfrom to Ccto with three percentages: NonApprovedPerc,
 * Pre1998Perc and NonApprovedDieselPerc.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models;

[ExcludeFromCodeCoverage]
public class SgtblCo2NonAppReductions
{
    public short Ccfrom { get; set; }

    public short Ccto { get; set; }

    public double NonApprovedPerc { get; set; }

    public double Pre1998Perc { get; set; }

    public double NonApprovedDieselPerc { get; set; }

    public DateTime EndOfTaxYear { get; set; }
}
