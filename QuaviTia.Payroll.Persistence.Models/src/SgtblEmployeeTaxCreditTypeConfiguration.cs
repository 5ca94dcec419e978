/*
 * Maps the employee tax credit entity to the sgtbl_EmployeeTaxCredit table with a key of Reference
 * and Instance, named indexes, defaults and a 30-character limit on StopReason; no relationship is
 * configured in this mapping.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblEmployeeTaxCreditTypeConfiguration :
        IEntityTypeConfiguration<SgtblEmployeeTaxCredit>
    {
        public void Configure(EntityTypeBuilder<SgtblEmployeeTaxCredit> entity)
        {
            entity.ToTable("sgtbl_EmployeeTaxCredit");

            // Instance separates several tax credit rows held under the same employee reference,
            // and each Reference and Instance pair must be unique.
            entity.HasKey(e => new { e.Reference, e.Instance })
                .HasName("PrimaryKey");

            entity.HasIndex(e => e.DateLastPaid)
                .HasName("DateLastPaid");

            entity.HasIndex(e => e.Instance)
                .HasName("Instance");

            entity.HasIndex(e => e.Reference)
                .HasName("Reference");

            entity.HasIndex(e => e.TotalPaid)
                .HasName("TotalPaid");

            // Active is the only column here with a default of 1; every other default in this
            // mapping is 0.
            entity.Property(e => e.Active).HasDefaultValueSql("1");

            entity.Property(e => e.CurrentTotal).HasDefaultValueSql("0");

            entity.Property(e => e.DailyRate).HasDefaultValueSql("0");

            entity.Property(e => e.HolidayTotal).HasDefaultValueSql("0");

            entity.Property(e => e.StopReason).HasMaxLength(30);

            entity.Property(e => e.TotalPaid).HasDefaultValueSql("0");
        }
    }
}
