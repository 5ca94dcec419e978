/*
 * Maps SgtblAttachmentBands to sgtbl_AttachmentBands with a four-part key, an index on
 * AttachReference and zero defaults for the numeric columns.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblAttachmentBandsTypeConfiguration
        : IEntityTypeConfiguration<SgtblAttachmentBands>
    {
        public void Configure(EntityTypeBuilder<SgtblAttachmentBands> entity)
        {
            entity.ToTable("sgtbl_AttachmentBands");

            // Bands are unique per attachment, pay period, start date and upper earnings limit, in
            // that key order. One attachment can therefore hold several bands for the same period
            // and date as long as their AttachEarningsTo values differ.
            entity.HasKey(e => new { e.AttachReference, e.PayPeriod, e.EffectiveFrom, e.AttachEarningsTo })
                .HasName("PrimaryKey");

            entity.HasIndex(e => e.AttachReference)
                .HasName("AttachReference");

            entity.Property(e => e.AttachReference).HasDefaultValueSql("0");

            entity.Property(e => e.PayPeriod).HasDefaultValueSql("0");

            entity.Property(e => e.AttachEarningsTo).HasDefaultValueSql("0");

            entity.Property(e => e.AttachEarningsFrom).HasDefaultValueSql("0");

            entity.Property(e => e.Deduction).HasDefaultValueSql("0");

            entity.Property(e => e.IsPercentage).HasColumnType("bit");

            entity.Property(e => e.MinimumDeduction).HasDefaultValueSql("0");
        }
    }
}
