/*
 * Fluent mapping for SgtblAttachmentHistory: a composite key, four single-column indexes, explicit
 * names for columns whose casing differs from the property, a default of 0 on every numeric
 * column, text length caps and the link to SgtblUpdateStatus. Settings made here override matching
 * attributes on the entity.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblAttachmentHistoryTypeConfiguration
        : IEntityTypeConfiguration<SgtblAttachmentHistory>
    {
        public void Configure(EntityTypeBuilder<SgtblAttachmentHistory> entity)
        {
            entity.ToTable("sgtbl_AttachmentHistory");

            // The key order is HistoryRef then Instance, so a single row is found by both values,
            // while HistoryRef alone matches all of its instances.
            entity.HasKey(e => new { e.HistoryRef, e.Instance })
                .HasName("PrimaryKey");

            entity.HasIndex(e => e.HistoryRef)
                .HasName("HistoryRef");

            entity.HasIndex(e => e.Instance)
                .HasName("Instance");

            // Indexes on ProcessDate and Reference serve queries that filter on either column.
            entity.HasIndex(e => e.ProcessDate)
                .HasName("ProcessDate");

            entity.HasIndex(e => e.Reference)
                .HasName("Reference");

            entity.Property(e => e.HistoryRef).HasMaxLength(24);

            // Instance is a key column that defaults to 0. A row inserted without setting it takes
            // Instance 0, so two such rows with the same HistoryRef would share a key.
            entity.Property(e => e.Instance).HasDefaultValueSql("0");

            entity.Property(e => e.AdminCost).HasDefaultValueSql("0");

            // Columns such as AdminCostTD differ from their property name only in letter case, so
            // HasColumnName keeps the database name exact.
            entity.Property(e => e.AdminCostTd)
                .HasColumnName("AdminCostTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.AmtDednCur).HasDefaultValueSql("0");

            entity.Property(e => e.AmtDednHol).HasDefaultValueSql("0");

            entity.Property(e => e.AmtPercCur).HasDefaultValueSql("0");

            entity.Property(e => e.AmtPercHol).HasDefaultValueSql("0");

            entity.Property(e => e.AttachCf)
                .HasColumnName("AttachCF")
                .HasDefaultValueSql("0");

            entity.Property(e => e.AttachCfcur)
                .HasColumnName("AttachCFCur")
                .HasDefaultValueSql("0");

            entity.Property(e => e.AttachEarnsCur).HasDefaultValueSql("0");

            entity.Property(e => e.AttachEarnsHol).HasDefaultValueSql("0");

            entity.Property(e => e.AttachReference).HasDefaultValueSql("0");

            entity.Property(e => e.AttachTd)
                .HasColumnName("AttachTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.CalcPriority).HasDefaultValueSql("0");

            entity.Property(e => e.DefaultDescription).HasMaxLength(50);

            entity.Property(e => e.AltDescription).HasMaxLength(35);

            entity.Property(e => e.CourtReference).HasMaxLength(30);

            entity.Property(e => e.PredTotalAmt).HasDefaultValueSql("0");

            entity.Property(e => e.ProtdEarns).HasDefaultValueSql("0");

            entity.Property(e => e.ProtdEarnsCf)
                .HasColumnName("ProtdEarnsCF")
                .HasDefaultValueSql("0");

            entity.Property(e => e.ProtdEarnsCfcur)
                .HasColumnName("ProtdEarnsCFCur")
                .HasDefaultValueSql("0");

            entity.Property(e => e.ProtdEarnsCur).HasDefaultValueSql("0");

            entity.Property(e => e.ProtdEarnsHol).HasDefaultValueSql("0");

            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            entity.Property(e => e.TotalAmtDedn).HasDefaultValueSql("0");

            entity.Property(e => e.TotalAttachEarns).HasDefaultValueSql("0");

            entity.Property(e => e.TotalDeductedTd)
                .HasColumnName("TotalDeductedTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TotalProtdEarns).HasDefaultValueSql("0");

            // HasPrincipalKey points the foreign key at SgtblUpdateStatus.HistoryRef, so EF Core
            // treats that column as a key on the status side. The constraint name is used exactly
            // as given.
            entity.HasOne(d => d.HistoryRefNavigation)
                .WithMany(p => p.SgtblAttachmentHistory)
                .HasPrincipalKey(p => p.HistoryRef)
                .HasForeignKey(d => d.HistoryRef)
                .HasConstraintName("{DF03D94E-3DA7-4359-83F2-9603D1B14206}");
        }
    }
}
