/*
 * Maps tax bands onto sgtbl_TaxBand, keyed on TaxBandReference. Each row holds the lower and upper
 * bounds BandFrom and BandTo, a percentage, a TaxBand value and a sequence number, plus required
 * bit flags for BRBandFlag and for England, Scotland, Wales and Northern Ireland.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblTaxBandTypeConfiguration : IEntityTypeConfiguration<SgtblTaxBand>
    {
        public void Configure(EntityTypeBuilder<SgtblTaxBand> entity)
        {
            entity.HasKey(e => e.TaxBandReference)
                .HasName("PrimaryKey");

            entity.ToTable("sgtbl_TaxBand");

            // This index is not unique, so nothing here stops two bands from sharing a SequenceId.
            entity.HasIndex(e => e.SequenceId)
                .HasName("SequenceID");

            entity.Property(e => e.TaxBandReference).HasDefaultValueSql("0");

            // BandFrom, BandTo, Perc and TaxBand all default to 0 on insert.
            entity.Property(e => e.BandFrom).HasDefaultValueSql("0");

            entity.Property(e => e.BandTo).HasDefaultValueSql("0");

            entity.Property(e => e.BrbandFlag)
                .IsRequired()
                .HasColumnName("BRBandFlag")
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.Perc).HasDefaultValueSql("0");

            entity.Property(e => e.SequenceId)
                .HasColumnName("SequenceID")
                .HasDefaultValueSql("0");

            entity.Property(e => e.TaxBand).HasDefaultValueSql("0");

            // Each regional flag is required and defaults to No, so a band inserted without them
            // has every regional flag false.
            entity.Property(e => e.England)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.Scotland)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.Wales)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.NorthernIreland)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");
        }
    }
}
