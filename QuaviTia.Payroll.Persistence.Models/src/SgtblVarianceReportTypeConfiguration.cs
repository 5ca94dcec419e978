/*
 * Maps SgtblVarianceReport onto the sgtbl_VarianceReport table, keyed on Reference under a
 * constraint named PrimaryKey, with Description capped at 50 characters and five columns
 * defaulting to 0 in the database.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblVarianceReportTypeConfiguration : IEntityTypeConfiguration<SgtblVarianceReport>
    {
        public void Configure(EntityTypeBuilder<SgtblVarianceReport> entity)
        {
            entity.ToTable("sgtbl_VarianceReport");

            entity.HasKey(e => e.Reference)
                .HasName("PrimaryKey");

            entity.Property(e => e.Description)
                .HasMaxLength(50);

            // These zero defaults fill rows inserted without an explicit value, including values
            // EF Core omits because they equal the CLR default.
            entity.Property(e => e.CurrentValue).HasDefaultValueSql("0");

            entity.Property(e => e.EmployeeReference).HasDefaultValueSql("0");

            entity.Property(e => e.PreviousValue).HasDefaultValueSql("0");

            entity.Property(e => e.VarAsAmt).HasDefaultValueSql("0");

            entity.Property(e => e.VarAsPct).HasDefaultValueSql("0");
        }
    }
}
