/*
 * Maps the SgtblProductLicences entity to the sgtbl_ProductLicences table for Entity Framework
 * Core, naming its key and indexes and setting which columns are required and how long its strings
 * may be.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models.Configuration
{
    internal class SgtblProductLicencesTypeConfiguration : IEntityTypeConfiguration<SgtblProductLicences>
    {
        public void Configure(EntityTypeBuilder<SgtblProductLicences> entity)
        {
            entity.ToTable("sgtbl_ProductLicences");

            // The key is a one-member anonymous type over ID, and the unique index on the same
            // column is declared separately under the name ID.
            entity.HasKey(e => new { e.ID })
                .HasName("PrimaryKey");

            entity.HasIndex(e => e.ID)
                .HasName("ID")
                .IsUnique();

            entity.HasIndex(e => e.ProductInstanceId)
                .HasName("ProductInstanceId");

            entity.Property(e => e.ID)
                .IsRequired()
                .HasMaxLength(36);

            entity.Property(e => e.ProductInstanceId)
                .IsRequired()
                .HasMaxLength(36);

            entity.Property(e => e.ProductLicenseType)
                .IsRequired()
                .HasMaxLength(255);

            entity.Property(e => e.Expires).IsRequired();

            // Each licence belongs to one product instance: its ProductInstanceId must match that
            // instance's ID, and that column is also indexed above.
            entity.HasOne(d => d.ProductInstance)
                .WithMany(p => p.ProductLicences)
                .HasForeignKey(d => d.ProductInstanceId)
                .HasPrincipalKey(p => p.ID);
        }
    }
}
