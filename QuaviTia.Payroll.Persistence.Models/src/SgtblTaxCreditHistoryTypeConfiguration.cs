/*
 * Maps tax credit history rows onto sgtbl_TaxCreditHistory, keyed by HistoryRef and Instance
 * together and linked to a parent through that parent's HistoryRef alternate key.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblTaxCreditHistoryTypeConfiguration : IEntityTypeConfiguration<SgtblTaxCreditHistory>
    {
        public void Configure(EntityTypeBuilder<SgtblTaxCreditHistory> entity)
        {
            // With this composite key, one HistoryRef may have many rows, each with a distinct
            // Instance.
            entity.HasKey(e => new { e.HistoryRef, e.Instance })
                .HasName("PrimaryKey");

            entity.ToTable("sgtbl_TaxCreditHistory");

            entity.HasIndex(e => e.HistoryRef)
                .HasName("HistoryRef");

            entity.HasIndex(e => e.Instance)
                .HasName("Instance");

            entity.Property(e => e.HistoryRef).HasMaxLength(24);

            entity.Property(e => e.CurrentTotal).HasDefaultValueSql("0");

            entity.Property(e => e.DailyRate).HasDefaultValueSql("0");

            entity.Property(e => e.HolidayTotal).HasDefaultValueSql("0");

            // No OnDelete is set, so EF Core applies its default delete behaviour here; HistoryRef
            // is part of the key and is therefore required.
            entity.HasOne(d => d.HistoryRefNavigation)
                .WithMany(p => p.SgtblTaxCreditHistory)
                .HasPrincipalKey(p => p.HistoryRef)
                .HasForeignKey(d => d.HistoryRef)
                .HasConstraintName("{ACE8F831-9FDD-4324-A274-BA983FCDD59B}");
        }
    }
}
