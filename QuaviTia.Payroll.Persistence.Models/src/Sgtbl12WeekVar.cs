/*
 * Stores the TotalHours and TotalPay for each EmpRef and TaxWeek pair, with the time of its last
 * update.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models;

[ExcludeFromCodeCoverage]
public class Sgtbl12WeekVar
{
	public int EmpRef { get; set; }

	public int TaxWeek { get; set; }

	public double? TotalHours { get; set; }

	public double? TotalPay { get; set; }

	public DateTime? UpdateDate { get; set; }
}
