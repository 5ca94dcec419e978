/*
 * Stores a health check setting for one user, held against a short user reference.
 */
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public partial class SgtblHealthCheckSettings
    {
        public short UserReference { get; set; }
        public short HealthCheck { get; set; }
    }
}
