/*
 * Maps the SgtblHealthCheckSettings entity to the sgtbl_HealthCheckSettings table for Entity
 * Framework Core, with a composite key of user and health check.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

#nullable disable

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblHealthCheckSettingsTypeConfiguration : IEntityTypeConfiguration<SgtblHealthCheckSettings>
    {
        public void Configure(EntityTypeBuilder<SgtblHealthCheckSettings> entity)
        {
            // An explicit name overrides the table name EF Core would otherwise derive by
            // convention.
            entity.ToTable("sgtbl_HealthCheckSettings");

            // Each user holds at most one row per health check.
            entity.HasKey(e => new { e.UserReference, e.HealthCheck })
                .HasName("PrimaryKey");
        }       
    }
}
