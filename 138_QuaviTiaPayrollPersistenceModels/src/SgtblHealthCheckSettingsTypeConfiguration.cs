using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

#nullable disable

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblHealthCheckSettingsTypeConfiguration : IEntityTypeConfiguration<SgtblHealthCheckSettings>
    {
        public void Configure(EntityTypeBuilder<SgtblHealthCheckSettings> entity)
        {
            // No table name is set, so the default table mapping applies; each user holds at most
            // one row per health check.
            entity.HasKey(e => new { e.UserReference, e.HealthCheck })
                .HasName("PrimaryKey");
        }       
    }
}
