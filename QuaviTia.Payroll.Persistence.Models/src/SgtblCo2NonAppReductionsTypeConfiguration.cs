/*
 * Maps SgtblCo2NonAppReductions rows onto sgtbl_CO2NonAppReductions, keyed by CCFrom and
 * EndOfTaxYear, with a default of 0 on every numeric column it configures.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.Persistence.Models
{
    class SgtblCo2NonAppReductionsTypeConfiguration : IEntityTypeConfiguration<SgtblCo2NonAppReductions>
    {
        public void Configure(EntityTypeBuilder<SgtblCo2NonAppReductions> entity)
        {
            entity.ToTable("sgtbl_CO2NonAppReductions");

            entity.HasKey(e => new { e.Ccfrom, e.EndOfTaxYear })
                    .HasName("PrimaryKey");

            // EndOfTaxYear is the second key column, so the key's index cannot serve lookups by
            // year alone; this separate index covers them.
            entity.HasIndex(e => e.EndOfTaxYear)
                    .HasName("EndOfTaxYear");

            // The properties Ccfrom and Ccto differ in case from the columns CCFrom and CCTo, so
            // both are mapped by name.
            entity.Property(e => e.Ccfrom)
                    .HasColumnName("CCFrom")
                    .HasDefaultValueSql("0");

            entity.Property(e => e.Ccto)
                    .HasColumnName("CCTo")
                    .HasDefaultValueSql("0");

            entity.Property(e => e.NonApprovedDieselPerc)
                    .HasDefaultValueSql("0");

            entity.Property(e => e.NonApprovedPerc)
                    .HasDefaultValueSql("0");

            entity.Property(e => e.Pre1998Perc)
                    .HasDefaultValueSql("0");
        }
    }
}
