/*
 * A partial class recording whether each audit EventType is Enabled, held as a nullable short;
 * other parts may add members.
 */
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models;

[ExcludeFromCodeCoverage]
public partial class SgtblAuditLogSettings
{
    public short EventType { get; set; }

    public short? Enabled { get; set; }
}
