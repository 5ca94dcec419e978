/*
 * Stores an optional SchemeReference for each pair of Reference and Type.
 */
using System.Diagnostics.CodeAnalysis;
namespace QuaviTia.Payroll.Persistence.Models;

[ExcludeFromCodeCoverage]
public class SgtblAutoEnrolmentSettingsOverrides
{
    public int Reference { get; set; }

    public short Type { get; set; }

    public short? SchemeReference { get; set; }
}
