/*
 * Lists coins by CoinReference and CoinValue, with an optional ShowCoinFlag and MinReq.
 */
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models;

[ExcludeFromCodeCoverage]
public class SgtblCoinAnalysis
{
    public short CoinReference { get; set; }

    public double CoinValue { get; set; }

    public bool? ShowCoinFlag { get; set; }

    public short? MinReq { get; set; }
}
