/*
 * Holds one car's registration, make, model and colour for an employee. The row is linked by
 * Reference through ReferenceNavigation, and Instance is stored alongside that reference.
 */
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models;

/// <summary>
/// Used when UseAttachTables = false
/// </summary>
[ExcludeFromCodeCoverage]
public class SgtblEmployeePersonalCars
{
    public int Instance { get; set; }
    public int Reference { get; set; }

    public string Registration { get; set; }

    public string Make { get; set; }

    public string Model { get; set; }

    public string Colour { get; set; }

    public virtual SgtblEmployeeDetails ReferenceNavigation { get; set; }
}
