/*
 * Maps employee deduction rows for EF Core. Each row has a three-column composite key with a
 * separate index on each key column, and most numeric columns get database defaults. It also sets
 * up two required relationships: one to the deduction type and one to the entity named by
 * Reference.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblEmployeeDeductionTypeConfiguration : IEntityTypeConfiguration<SgtblEmployeeDeduction>
    {
        public void Configure(EntityTypeBuilder<SgtblEmployeeDeduction> entity)
        {
            entity.ToTable("sgtbl_EmployeeDeduction");

            // A row is identified by Reference, Instance and DednReference together, so a given
            // DednReference can appear only once for each Reference/Instance pair.
            entity.HasKey(e => new { e.Reference, e.Instance, e.DednReference })
                .HasName("PrimaryKey");

            entity.HasIndex(e => e.DednReference)
                .HasName("DednReference");

            entity.HasIndex(e => e.Instance)
                .HasName("Instance");

            entity.HasIndex(e => e.Reference)
                .HasName("Reference");

            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            entity.Property(e => e.Instance).HasDefaultValueSql("0");

            entity.Property(e => e.DednReference).HasDefaultValueSql("0");

            // With HasDefaultValueSql, EF Core leaves a column out of the INSERT when its value is
            // still the CLR default. For example, an AmtCur left at 0 is stored as the database's
            // 0.
            entity.Property(e => e.AmtCur).HasDefaultValueSql("0");

            entity.Property(e => e.AmtHol).HasDefaultValueSql("0");

            entity.Property(e => e.AmtTotal).HasDefaultValueSql("0");

            entity.Property(e => e.DefaultHrsNo).HasDefaultValueSql("0");

            entity.Property(e => e.DefaultRateAmt).HasDefaultValueSql("0");

            entity.Property(e => e.HrsNoCur).HasDefaultValueSql("0");

            entity.Property(e => e.HrsNoHol).HasDefaultValueSql("0");

            entity.Property(e => e.InUse)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("True");

            entity.Property(e => e.RateAmtCur).HasDefaultValueSql("0");

            entity.Property(e => e.RateAmtHol).HasDefaultValueSql("0");

            entity.Property(e => e.TotalToDeduct).HasDefaultValueSql("0");

            // Deleting a deduction type does not cascade. With ClientSetNull, EF Core adds no
            // database delete rule and only tries to clear DednReference on tracked deductions.
            entity.HasOne(d => d.DednReferenceNavigation)
                .WithMany(p => p.SgtblEmployeeDeduction)
                .HasForeignKey(d => d.DednReference)
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("sgtbl_DeductionTypesgtbl_EmployeeDeduction");

            // No OnDelete is given here. Because Reference is part of the primary key it cannot be
            // null, which makes the relationship required, so EF Core's cascade default applies.
            entity.HasOne(d => d.ReferenceNavigation)
                .WithMany(p => p.SgtblEmployeeDeduction)
                .HasForeignKey(d => d.Reference)
                .HasConstraintName("{4E47FC98-19BA-4CF1-9A00-7549D661BD79}");
        }
    }
}
