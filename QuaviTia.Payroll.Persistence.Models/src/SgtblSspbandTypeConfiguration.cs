/*
 * Maps the SgtblSspband entity onto the sgtbl_SSPBand table, keyed on SspbandReference. Each
 * mapped property is renamed to its upper-case SSP column and given a SQL default of zero. The
 * band, From, To and rate values each have a matching PrvYr column configured the same way.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblSspbandTypeConfiguration : IEntityTypeConfiguration<SgtblSspband>
    {
        public void Configure(EntityTypeBuilder<SgtblSspband> entity)
        {
            entity.ToTable("sgtbl_SSPBand");

            // The key constraint gets the fixed name PrimaryKey.
            entity.HasKey(e => e.SspbandReference)
                .HasName("PrimaryKey");

            // Explicit names are needed because the property names use Ssp casing while the
            // columns use SSP.
            entity.Property(e => e.SspbandReference)
                .HasColumnName("SSPBandReference")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Sspband)
                .HasColumnName("SSPBand")
                .HasDefaultValueSql("0");

            // Each PrvYr column sits beside its current counterpart and has the same zero default.
            entity.Property(e => e.SspbandPrvYr)
                .HasColumnName("SSPBandPrvYr")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Sspfrom)
                .HasColumnName("SSPFrom")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SspfromPrvYr)
                .HasColumnName("SSPFromPrvYr")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Ssprate)
                .HasColumnName("SSPRate")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SspratePrvYr)
                .HasColumnName("SSPRatePrvYr")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Sspto)
                .HasColumnName("SSPTo")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SsptoPrvYr)
                .HasColumnName("SSPToPrvYr")
                .HasDefaultValueSql("0");
        }
    }
}
