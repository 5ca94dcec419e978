/*
 * Maps employee postponement rows onto sgtbl_EmployeeAEPostponement and links each row to its
 * principal through Reference, which is also the first part of the key.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblEmployeeAepostponementTypeConfiguration : IEntityTypeConfiguration<SgtblEmployeeAepostponement>
    {
        public void Configure(EntityTypeBuilder<SgtblEmployeeAepostponement> entity)
        {
            entity.ToTable("sgtbl_EmployeeAEPostponement");

            // The composite key allows one row per pair of Reference and PostponementStart, so a
            // second postponement for the same Reference needs a different start.
            entity.HasKey(e => new { e.Reference, e.PostponementStart })
                .HasName("PrimaryKey");

            entity.HasIndex(e => e.Reference)
                .HasName("sgtbl_EmployeeDetailssgtbl_EmployeeAEPostponement");

            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            entity.Property(e => e.PostponementType).HasDefaultValueSql("0");

            entity.HasOne(d => d.ReferenceNavigation)
                .WithMany(p => p.SgtblEmployeeAepostponement)
                .HasForeignKey(d => d.Reference)
                .HasConstraintName("sgtbl_EmployeeDetailssgtbl_EmployeeAEPostponement");
        }
    }
}
