/*
 * Maps the tax-parameters entity to its table for Entity Framework Core, setting a composite key,
 * two named indexes, column-name spellings and database-side defaults.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblTaxParametersTypeConfiguration : IEntityTypeConfiguration<SgtblTaxParameters>
    {
        public void Configure(EntityTypeBuilder<SgtblTaxParameters> entity)
        {
            entity.ToTable("sgtbl_TaxParameters");

            // A row is identified by the pair of tax-year end and valid-from date, so one tax year
            // can hold several parameter sets that differ only by start date.
            entity.HasKey(e => new { e.EndOfTaxYear, e.ValidFrom })
                .HasName("PrimaryKey");

            entity.HasIndex(e => e.EmergencyTaxCode)
                .HasName("EmergencyTaxCode");

            entity.HasIndex(e => e.SequenceId)
                .HasName("SequenceID");

            entity.Property(e => e.EmergencyTaxCode).HasMaxLength(8);

            // The default is given as raw SQL, so zero is filled in by the database when an insert
            // leaves the column out.
            entity.Property(e => e.KcodeRegLim)
                .HasColumnName("KCodeRegLim")
                .HasDefaultValueSql("0");

            entity.Property(e => e.ScottishBrvariance)
                .HasColumnName("ScottishBRVariance")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SequenceId)
                .HasColumnName("SequenceID")
                .HasDefaultValueSql("0");
        }
    }
}
