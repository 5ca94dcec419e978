/*
 * Maps the default variance entity onto sgtbl_DefaultVariances for Entity Framework Core, with
 * Reference as the single-column key, text length limits, one required bit flag, and database
 * defaults of 0.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblDefaultVariancesTypeConfiguration : IEntityTypeConfiguration<SgtblDefaultVariances>
    {
        public void Configure(EntityTypeBuilder<SgtblDefaultVariances> entity)
        {
            entity.ToTable("sgtbl_DefaultVariances");

            entity.HasKey(e => e.Reference)
                    .HasName("PrimaryKey");

            entity.Property(e => e.Reference).HasDefaultValueSql("0");
            entity.Property(e => e.Description).HasMaxLength(50);
            // IncForVariance is required and stored as bit, and it falls back to 0 when an insert
            // leaves it unset.
            entity.Property(e => e.IncForVariance)
                    .IsRequired()
                    .HasColumnType("bit")
                    .HasDefaultValueSql("0");
            entity.Property(e => e.VarianceType).HasDefaultValueSql("0");
            entity.Property(e => e.VarianceAmount).HasDefaultValueSql("0");
            // VarianceTypeText is capped at 50 characters, the same limit as Description.
            entity.Property(e => e.VarianceTypeText).HasMaxLength(50);
        }
    }
}
