/*
 * One childcare voucher band by BandIndex, valid from a date within a tax year, with weekly and
 * monthly maximum amounts and an optional OnlineUpdate flag.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models;

[ExcludeFromCodeCoverage]
public class SgtblChildcareVoucherBands
{
    public int Reference { get; set; }

    public DateTime? ValidFrom { get; set; }

    public DateTime? TaxYearEnd { get; set; }

    public short? BandIndex { get; set; }

    public string BandDescription { get; set; }

    public double? MaxWeeklyAmount { get; set; }

    public double? MaxMonthlyAmount { get; set; }

    public bool? OnlineUpdate { get; set; }
}
