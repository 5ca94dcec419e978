/*
 * Maps the deduction history entity onto the sgtbl_DeductionHistory table for Entity Framework
 * Core. The mapping sets a three-part composite key, non-unique single-column indexes on the
 * lookup columns, and column lengths, bit types and SQL default expressions. It also links each
 * row back to its parent through HistoryRef. EF Core invokes Configure while the model is built,
 * so these settings shape both the queries and any schema generated from the model.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblDeductionHistoryTypeConfiguration : IEntityTypeConfiguration<SgtblDeductionHistory>
    {
        public void Configure(EntityTypeBuilder<SgtblDeductionHistory> entity)
        {
            entity.ToTable("sgtbl_DeductionHistory");

            // A row is identified by HistoryRef, Instance and DeductionReference together, so the
            // same deduction may recur under one history reference as long as Instance differs;
            // for example (R, 0, 5) and (R, 1, 5) are two distinct rows.
            entity.HasKey(e => new { HistoryRef = e.HistoryRef, Instance = e.Instance, DeductionReference = e.DeductionReference })
                    .HasName("PrimaryKey");

            // Each index covers a single column and is non-unique by default, so HistoryRef gets
            // its own index even though it also leads the composite key.
            entity.HasIndex(e => e.HistoryRef)
                    .HasName("HistoryRef");

            entity.HasIndex(e => e.Instance)
                    .HasName("Instance");

            entity.HasIndex(e => e.ProcessDate)
                    .HasName("ProcessDate");

            entity.HasIndex(e => e.Reference)
                    .HasName("Reference");

            // HistoryRef is capped at 24 characters and doubles as the foreign key matched against
            // the parent's HistoryRef in the relationship below.
            entity.Property(e => e.HistoryRef).HasMaxLength(24);
            // A default of "0" is a SQL expression the database applies when an insert omits the
            // column; EF Core then treats the property as store-generated and leaves a CLR-default
            // value on insert for the database to fill.
            entity.Property(e => e.Instance).HasDefaultValueSql("0");
            entity.Property(e => e.Reference).HasDefaultValueSql("0");
            // Status cannot be null, holds at most 12 characters, and takes the quoted literal as
            // its default expression, passed through unchanged.
            entity.Property(e => e.Status)
                    .IsRequired()
                    .HasDefaultValueSql("\"V\"")
                    .HasMaxLength(12);
            entity.Property(e => e.Description).HasMaxLength(30);
            // Flags are stored as bit; NICFlag, CCAEOFlag and CTAEOFlag also need explicit column
            // names because their property names differ in letter case.
            entity.Property(e => e.TaxFlag).HasColumnType("bit");
            entity.Property(e => e.Nicflag)
                    .HasColumnName("NICFlag")
                    .HasColumnType("bit");
            entity.Property(e => e.PensnFlag).HasColumnType("bit");
            entity.Property(e => e.Ccaeoflag)
                    .HasColumnName("CCAEOFlag")
                    .HasColumnType("bit");
            entity.Property(e => e.Ctaeoflag)
                    .HasColumnName("CTAEOFlag")
                    .HasColumnType("bit");
            entity.Property(e => e.OtherAttachFlag).HasColumnType("bit");
            entity.Property(e => e.DeductionReference).HasDefaultValueSql("0");
            entity.Property(e => e.AmtCur).HasDefaultValueSql("0");
            entity.Property(e => e.AmtHol).HasDefaultValueSql("0");
            entity.Property(e => e.AmtTotal).HasDefaultValueSql("0");
            entity.Property(e => e.HrsNoCur).HasDefaultValueSql("0");
            entity.Property(e => e.HrsNoHol).HasDefaultValueSql("0");
            entity.Property(e => e.RateAmtCur).HasDefaultValueSql("0");
            entity.Property(e => e.RateAmtHol).HasDefaultValueSql("0");
            entity.Property(e => e.ValueTd)
                    .HasColumnName("ValueTD")
                    .HasDefaultValueSql("0");
            // Unlike the other flags here, SalarySacrifice and ChildcareVoucher are required and
            // default to 0 in the database.
            entity.Property(e => e.SalarySacrifice)
                    .IsRequired()
                    .HasColumnType("bit")
                    .HasDefaultValueSql("0");
            entity.Property(e => e.ChildcareVoucher)
                    .IsRequired()
                    .HasColumnType("bit")
                    .HasDefaultValueSql("0");

            // HasPrincipalKey makes the parent's HistoryRef an alternate key that this foreign key
            // targets, rather than the parent's primary key; the constraint name is used verbatim.
            entity.HasOne(d => d.HistoryRefNavigation)
                    .WithMany(p => p.SgtblDeductionHistory)
                    .HasForeignKey(d => d.HistoryRef)
                    .HasPrincipalKey(p => p.HistoryRef)
                    .HasConstraintName("{5D10B44B-8261-45A5-9A68-6874BC50CBBF}");
        }
    }
}
