/*
 * Maps SgtblAutoEnrolmentBands rows onto the sgtbl_AutoEnrolmentBands table, with a two-column key
 * and a separate index on SequenceID.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.Persistence.Models
{
    class SgtblAutoEnrolmentBandsTypeConfiguration : IEntityTypeConfiguration<SgtblAutoEnrolmentBands>
    {
        public void Configure(EntityTypeBuilder<SgtblAutoEnrolmentBands> entity)
        {
            entity.ToTable("sgtbl_AutoEnrolmentBands");

            // The key is the pair of EndOfTaxYear and ValidFrom, so one tax year can hold several
            // rows with different ValidFrom values.
            entity.HasKey(e => new { e.EndOfTaxYear, e.ValidFrom })
                    .HasName("PrimaryKey");

            entity.HasIndex(e => e.SequenceId)
                    .HasName("SequenceID");

            entity.Property(e => e.SequenceId)
                    .HasColumnName("SequenceID")
                    .HasDefaultValueSql("0");
        }
    }
}
