/*
 * Maps SgtblCo2Reductions rows onto sgtbl_CO2Reductions with a four-column key, a separate index
 * on EndOfTaxYear, and database defaults for the emission, flag and percentage columns.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.Persistence.Models
{
    class SgtblCo2ReductionsTypeConfiguration : IEntityTypeConfiguration<SgtblCo2Reductions>
    {
        public void Configure(EntityTypeBuilder<SgtblCo2Reductions> entity)
        {
            entity.ToTable("sgtbl_CO2Reductions");

            // Two of the four key columns are bit flags, so one Emission and EndOfTaxYear pair can
            // hold up to four rows: flags (0,0), (0,1), (1,0) and (1,1).
            entity.HasKey(e => new { e.Emission, e.EndOfTaxYear, e.ValidPreApril2020, e.CarRegPre6April2020 })
                    .HasName("PrimaryKey");

            entity.HasIndex(e => e.EndOfTaxYear)
                    .HasName("EndOfTaxYear");

            entity.Property(e => e.Emission)
                    .HasDefaultValueSql("0");

            entity.Property(e => e.ValidPreApril2020)
                    .HasColumnType("bit")
                    .HasDefaultValueSql("No");

            entity.Property(e => e.CarRegPre6April2020)
                    .HasColumnType("bit")
                    .HasDefaultValueSql("No");

            entity.Property(e => e.DieselAdjPerc)
                    .HasDefaultValueSql("0");

            // The property spells IV in lower case, so the column name EuroIVPre2006AdjPerc is set
            // by name.
            entity.Property(e => e.EuroIvpre2006AdjPerc)
                    .HasColumnName("EuroIVPre2006AdjPerc")
                    .HasDefaultValueSql("0");

            entity.Property(e => e.ReductionPerc)
                    .HasDefaultValueSql("0");
        }
    }
}
