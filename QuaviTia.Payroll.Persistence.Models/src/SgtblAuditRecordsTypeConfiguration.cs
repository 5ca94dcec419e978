/*
 * Maps SgtblAuditRecords to sgtbl_AuditRecords with the composite Reference and Instance key, an
 * index on Reference and length caps matching the entity's attributes.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblAuditRecordsTypeConfiguration
        : IEntityTypeConfiguration<SgtblAuditRecords>
    {
        public void Configure(EntityTypeBuilder<SgtblAuditRecords> entity)
        {
            entity.ToTable("sgtbl_AuditRecords");

            entity.HasKey(e => new { e.Reference, e.Instance })
                .HasName("PrimaryKey");

            entity.HasIndex(e => e.Reference)
                .HasName("Reference");

            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            // Both key parts default to 0, so records saved with neither set would share the key
            // (0, 0).
            entity.Property(e => e.Instance).HasDefaultValueSql("0");

            entity.Property(e => e.UserName).HasMaxLength(30);

            entity.Property(e => e.Details).HasMaxLength(100);
        }
    }
}
