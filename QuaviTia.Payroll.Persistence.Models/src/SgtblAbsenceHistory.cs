/*
 * One absence record for the employee given by Reference, with start and end dates, a HalfDayType,
 * a length held as NoOfDays and NumberOfHours, and an Hourly flag.
 */
using System;

namespace QuaviTia.Payroll.Persistence.Models;

public class SgtblAbsenceHistory
{
    public int Reference { get; set; }

    public DateTime AbsStartDate { get; set; }

    public short HalfDayType { get; set; }

    public DateTime AbsEndDate { get; set; }

    public short? AbsCategory { get; set; }

    public string AbsenceType { get; set; }

    public double? NoOfDays { get; set; }

    public string Narrative { get; set; }

    public DateTime? DateSetPermanent { get; set; }

    public string DiaryChar { get; set; }

    public bool Hourly { get; set; }

    public double? NumberOfHours { get; set; }

    /// <summary>
    /// Resolves the Reference integer to its SgtblEmployeeDetails row.
    /// </summary>
    public virtual SgtblEmployeeDetails ReferenceNavigation { get; set; }
}
