using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models;

/// <summary>
/// One quick day pattern for an employee; the order of patterns is set by PriorityOrder.
/// </summary>
[ExcludeFromCodeCoverage]
public class SgtblEmployeeQdpattern
{
    public int Reference { get; set; }

    /// <summary>
    /// This field is used to index the Qd Patterns Once they have been sorted by their date.
    /// </summary>
    public short PriorityOrder { get; set; }

    /// <summary>
    /// Reference to Quick Day Patter
    /// </summary>
    public short QdayReference { get; set; }

    /// <summary>
    /// Worked Days.
    /// </summary>
    public string SunToSatPattern { get; set; }

    public virtual SgtblEmployeeDetails ReferenceNavigation { get; set; }
}
