/*
 * Configures how EF Core stores the GARRADEX pension company settings entity: table name, key,
 * column names and sizes, and database-side defaults. EF Core calls Configure once while it builds
 * the model, and the class keeps no state between calls.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// Maps GARRADEX pension company settings to one row per company Reference in the Jet table
    /// sgtbl_GARRADEXPensionsCompanySettings.
    /// </summary>
    internal class SgtblNhspensionsCompanySettingsTypeConfiguration : IEntityTypeConfiguration<SgtblNhspensionsCompanySettings>
    {
        public void Configure(EntityTypeBuilder<SgtblNhspensionsCompanySettings> entity)
        {
	        entity.ToTable("sgtbl_GARRADEXPensionsCompanySettings");

	        // The key is a single column, so the database rejects a second settings row for the
	        // same Reference.
	        entity.HasKey(e => e.Reference)
		        .HasName("PrimaryKey");

	        // This column, and the three reference columns below it, must not be null and is sized
	        // to 9 characters.
	        entity.Property(e => e.NhssconRef)
		        .IsRequired()
		        .HasColumnName("GARRADEXSconRef")
		        .HasMaxLength(9);

	        // The bit column defaults to 0 in the database, and EF Core leaves a property out of
	        // the INSERT when it holds its CLR default, so the database default fills it in.
	        entity.Property(e => e.NhspensionsEnabled)
		        .IsRequired()
		        .HasColumnName("GARRADEXPensionsEnabled")
		        .HasColumnType("bit")
		        .HasDefaultValueSql("0");

	        entity.Property(e => e.TieredPensionProvider).HasDefaultValueSql("0");

	        entity.Property(e => e.NhseconRef)
		        .IsRequired()
		        .HasColumnName("GARRADEXEconRef")
		        .HasMaxLength(9);

	        entity.Property(e => e.NhsscotScon)
		        .IsRequired()
		        .HasColumnName("GARRADEXScotScon")
		        .HasMaxLength(9);

	        entity.Property(e => e.NhsscotEcon)
		        .IsRequired()
		        .HasColumnName("GARRADEXScotEcon")
		        .HasMaxLength(9);

	        entity.Property(e => e.EmployerType).HasDefaultValueSql("0");
        }
    }
}
