/*
 * Maps SgtblServiceIds to the sgtbl_ServiceIds table for Entity Framework Core, keyed on UserId,
 * with four required string columns of at most 36 characters and no relationships to other
 * entities.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models.Configuration
{
    internal class SgtblServiceIdsTypeConfiguration : IEntityTypeConfiguration<SgtblServiceIds>
    {
        public void Configure(EntityTypeBuilder<SgtblServiceIds> entity)
        {
            entity.ToTable("sgtbl_ServiceIds");

            entity.HasKey(e => e.UserId)
                .HasName("PrimaryKey");

            // UserId gets a unique index with its own name alongside the primary key, so the
            // column carries two constraints.
            entity.HasIndex(e => e.UserId)
                .HasName("UserId")
                .IsUnique();

            entity.Property(e => e.UserId)
                .IsRequired()
                .HasMaxLength(36);

            entity.Property(e => e.AccountId)
                .IsRequired()
                .HasMaxLength(36);

            entity.Property(e => e.BusinessId)
                .IsRequired()
                .HasMaxLength(36);

            entity.Property(e => e.ProductSubscriptionId)
                .IsRequired()
                .HasMaxLength(36);
        }
    }
}
