/*
 * Maps SgtblProductInstances to the sgtbl_ProductInstances table with Entity Framework Core. It
 * sets a primary key and a separate unique index on ID, and an index on UserId. It gives the
 * string columns required flags and length limits. It also sets a relationship in which UserId is
 * the foreign key to the entity behind ServiceIds, and that entity lists its instances in
 * ProductInstances.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models.Configuration
{
    internal class SgtblProductInstancesTypeConfiguration : IEntityTypeConfiguration<SgtblProductInstances>
    {
        public void Configure(EntityTypeBuilder<SgtblProductInstances> entity)
        {
            entity.ToTable("sgtbl_ProductInstances");

            // The anonymous-type form holds one column now; adding another member to it would turn
            // this into a composite key.
            entity.HasKey(e => new
            {
                e.ID
            })
                .HasName("PrimaryKey");

            entity.HasIndex(e => e.ID)
                .HasName("ID")
                .IsUnique();

            entity.HasIndex(e => e.UserId)
                .HasName("UserId");

            entity.Property(e => e.ID)
                .IsRequired()
                .HasMaxLength(36);

            entity.Property(e => e.UserId)
                .IsRequired()
                .HasMaxLength(36);

            entity.Property(e => e.TenantId)
                .IsRequired()
                .HasMaxLength(36);

            entity.Property(e => e.ProductCode)
                .IsRequired()
                .HasMaxLength(50);

            entity.HasOne(d => d.ServiceIds)
                .WithMany(p => p.ProductInstances)
                .HasForeignKey(d => d.UserId);
        }
    }
}
