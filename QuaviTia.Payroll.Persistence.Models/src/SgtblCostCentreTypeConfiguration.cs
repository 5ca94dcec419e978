/*
 * Maps SgtblCostCentre onto sgtbl_CostCentre, keyed on Reference, with two required text columns
 * for a short code and a name.
 */
#nullable enable
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblCostCentreTypeConfiguration : IEntityTypeConfiguration<SgtblCostCentre>
    {
        public void Configure(EntityTypeBuilder<SgtblCostCentre> entity)
        {
            entity.ToTable("sgtbl_CostCentre");

            entity.HasKey(e => e.Reference)
                .HasName("PrimaryKey");

            // Adds a separately named unique index on the key column, so Reference carries both
            // the key constraint and this index.
            entity.HasIndex(e => e.Reference)
                .HasName("Reference")
                .IsUnique();

            // The database never generates Reference, so callers must assign a unique value before
            // saving.
            entity.Property(e => e.Reference).ValueGeneratedNever();

            entity.Property(e => e.Ccreference)
                .IsRequired()
                .HasColumnName("CCReference")
                .HasMaxLength(3);

            entity.Property(e => e.Ccname)
                .IsRequired()
                .HasColumnName("CCName")
                .HasMaxLength(30);
        }
    }
}
