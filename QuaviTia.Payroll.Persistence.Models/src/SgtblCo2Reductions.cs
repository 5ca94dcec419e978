/*
 * For each Emission value and tax year, a reduction percentage with diesel and EuroIvpre2006
 * adjustments, plus two optional flags tied to dates.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models;

[ExcludeFromCodeCoverage]
public class SgtblCo2Reductions
{
    public short Emission { get; set; }

    public double ReductionPerc { get; set; }

    public double DieselAdjPerc { get; set; }

    public double EuroIvpre2006AdjPerc { get; set; }

    public DateTime EndOfTaxYear { get; set; }

    public bool? ValidPreApril2020 { get; set; }

    public bool? CarRegPre6April2020 { get; set; }
}
