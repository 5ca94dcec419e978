/*
 * Maps year-to-date payment totals to sgtbl_EmployeePaymentYTDs, one row per employee payment and
 * tax year end. Each row is a child of the employee payment row it extends with EndOfTaxYear.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblEmployeePaymentYtdsTypeConfiguration : IEntityTypeConfiguration<SgtblEmployeePaymentYtds>
    {
        public void Configure(EntityTypeBuilder<SgtblEmployeePaymentYtds> entity)
        {
            entity.ToTable("sgtbl_EmployeePaymentYTDs");

            entity.HasKey(e => new { e.Reference, e.Instance, e.PaymentReference, e.EndOfTaxYear })
                .HasName("PrimaryKey");

            entity.HasIndex(e => new { e.Reference, e.Instance, e.PaymentReference })
                .HasName("sgtbl_EmployeePaymentsgtbl_EmployeePaymentYTDs");

            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            entity.Property(e => e.PaymentReference).HasDefaultValueSql("0");

            entity.Property(e => e.ValueTd)
                .HasColumnName("ValueTD")
                .HasDefaultValueSql("0");

            // The foreign key columns follow the payment key order, so a payment keyed (5, 1, 12)
            // owns YTD rows such as (5, 1, 12, year end A) and (5, 1, 12, year end B). With no
            // OnDelete, deleting the payment cascades to them.
            entity.HasOne(d => d.SgtblEmployeePayment)
                .WithMany(p => p.SgtblEmployeePaymentYtds)
                .HasForeignKey(d => new { d.Reference, d.Instance, d.PaymentReference })
                .HasConstraintName("sgtbl_EmployeePaymentsgtbl_EmployeePaymentYTDs");
        }
    }
}
