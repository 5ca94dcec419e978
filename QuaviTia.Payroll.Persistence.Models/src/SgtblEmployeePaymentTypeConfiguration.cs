/*
 * Maps the employee payment entity to the sgtbl_EmployeePayment table. Each row ties an employee
 * details row to a payment type for one Instance, holding current, holiday and total amounts,
 * hours, rates and factor multipliers that default to 0 in the database. Its composite key is the
 * principal that the year-to-date payment rows point to.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblEmployeePaymentTypeConfiguration : IEntityTypeConfiguration<SgtblEmployeePayment>
    {
        public void Configure(EntityTypeBuilder<SgtblEmployeePayment> entity)
        {
            entity.ToTable("sgtbl_EmployeePayment");

            // The key order Reference, Instance, PaymentReference must match the foreign key order
            // used by the year-to-date rows. An employee has at most one row per payment type per
            // Instance.
            entity.HasKey(e => new { e.Reference, e.Instance, e.PaymentReference })
                .HasName("PrimaryKey");

            entity.HasIndex(e => e.Instance)
                .HasName("Instance");

            entity.HasIndex(e => e.PaymentReference)
                .HasName("PaymentReference");

            entity.HasIndex(e => e.Reference)
                .HasName("Reference");

            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            entity.Property(e => e.Instance).HasDefaultValueSql("0");

            entity.Property(e => e.PaymentReference).HasDefaultValueSql("0");

            entity.Property(e => e.AmtCur).HasDefaultValueSql("0");

            entity.Property(e => e.AmtHol).HasDefaultValueSql("0");

            entity.Property(e => e.AmtTotal).HasDefaultValueSql("0");

            entity.Property(e => e.DefaultFactorMultiplier).HasDefaultValueSql("0");

            entity.Property(e => e.DefaultHrsNo).HasDefaultValueSql("0");

            entity.Property(e => e.DefaultRateAmt).HasDefaultValueSql("0");

            entity.Property(e => e.FactorMultiplierCur).HasDefaultValueSql("0");

            entity.Property(e => e.FactorMultiplierHol).HasDefaultValueSql("0");

            entity.Property(e => e.HrsNoCur).HasDefaultValueSql("0");

            entity.Property(e => e.HrsNoHol).HasDefaultValueSql("0");

            // IsRequired makes the bit column non-null, and the True default applies whenever EF
            // leaves InUse out of an INSERT.
            entity.Property(e => e.InUse)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("True");

            entity.Property(e => e.RateAmtCur).HasDefaultValueSql("0");

            entity.Property(e => e.RateAmtHol).HasDefaultValueSql("0");

            entity.Property(e => e.RateAmtPreAdjust).HasDefaultValueSql("0");

            // ClientSetNull means the database does not cascade a payment type delete to these
            // rows. The employee link below has no OnDelete and so keeps EF's cascade default.
            entity.HasOne(d => d.PaymentReferenceNavigation)
               .WithMany(p => p.SgtblEmployeePayment)     
                .HasForeignKey(d => d.PaymentReference)     
                .OnDelete(DeleteBehavior.ClientSetNull)
                .HasConstraintName("sgtbl_PaymentTypesgtbl_EmployeePayment");

            entity.HasOne(d => d.ReferenceNavigation)
                   .WithMany(p => p.SgtblEmployeePayment)     
                  .HasForeignKey(d => d.Reference)            
                  .HasConstraintName("{52DC986E-0DD1-4166-83E0-1F26A9204056}");
        }
    }
}
