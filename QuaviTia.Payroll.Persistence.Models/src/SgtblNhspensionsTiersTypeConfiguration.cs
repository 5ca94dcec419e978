/*
 * Configures the GARRADEX pension tiers entity for EF Core, keyed on four columns so one tier can
 * hold many bands across dates and contribution bases.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// Maps GARRADEX pension contribution tiers; each row is one band of one tier, valid from a given
    /// date.
    /// </summary>
    internal class SgtblNhspensionsTiersTypeConfiguration : IEntityTypeConfiguration<SgtblNhspensionsTiers>
    {
        public void Configure(EntityTypeBuilder<SgtblNhspensionsTiers> entity)
        {
	        entity.ToTable("sgtbl_GARRADEXPensionsTiers");

	        // Two rows may share tier, band start and date only when ContributionBasedOn differs.
	        // BandFrom defaults to 0 but still forms part of the key.
	        entity.HasKey(e => new { e.TierNumber, e.BandFrom, e.ValidFrom, e.ContributionBasedOn })
				.HasName("PrimaryKey");

	        // A plain index on SequenceID; it is not unique.
	        entity.HasIndex(e => e.SequenceId)
		        .HasName("SequenceID");

	        entity.Property(e => e.BandFrom).HasDefaultValueSql("0");

	        entity.Property(e => e.BandTo).HasDefaultValueSql("0");

	        entity.Property(e => e.EmployeeContributionRate).HasDefaultValueSql("0");

	        entity.Property(e => e.SequenceId)
		        .HasColumnName("SequenceID")
		        .HasDefaultValueSql("0");

	        entity.Property(e => e.ContributionBasedOn).HasDefaultValueSql("0");
        }
    }
}
