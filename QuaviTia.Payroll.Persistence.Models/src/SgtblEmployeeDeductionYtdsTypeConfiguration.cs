/*
 * Maps year-to-date deduction values for EF Core. Rows are keyed by the parent deduction's three
 * key columns plus EndOfTaxYear, so each deduction holds one row per tax-year end. The
 * three-column index backs the foreign key to the parent deduction row.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblEmployeeDeductionYtdsTypeConfiguration : IEntityTypeConfiguration<SgtblEmployeeDeductionYtds>
    {
        public void Configure(EntityTypeBuilder<SgtblEmployeeDeductionYtds> entity)
        {
            entity.ToTable("sgtbl_EmployeeDeductionYTDs");

            entity.HasKey(e => new { e.Reference, e.Instance, e.DednReference, e.EndOfTaxYear })
                .HasName("PrimaryKey");

            entity.HasIndex(e => new { e.Reference, e.Instance, e.DednReference })
                .HasName("sgtbl_EmployeeDeductionsgtbl_EmployeeDeductionYTDs");

            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            entity.Property(e => e.DednReference).HasDefaultValueSql("0");

            entity.Property(e => e.ValueTd).HasColumnName("ValueTD").HasDefaultValueSql("0");

            // The foreign key lists Reference, Instance and DednReference in the same order as the
            // deduction table's key. Since no OnDelete is set and the relationship is required,
            // deleting a deduction cascades to its year-end rows.
            entity.HasOne(d => d.SgtblEmployeeDeduction)
                .WithMany(p => p.SgtblEmployeeDeductionYtds)
                .HasForeignKey(d => new { d.Reference, d.Instance, d.DednReference })
                .HasConstraintName("sgtbl_EmployeeDeductionsgtbl_EmployeeDeductionYTDs");
        }
    }
}
