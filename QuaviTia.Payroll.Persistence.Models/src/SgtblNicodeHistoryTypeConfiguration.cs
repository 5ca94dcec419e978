/*
 * Configures the NI code history entity for EF Core: one row per Reference and Priority, each
 * holding a dated NI category of up to 50 characters.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblNicodeHistoryTypeConfiguration : IEntityTypeConfiguration<SgtblNicodeHistory>
    {
        public void Configure(EntityTypeBuilder<SgtblNicodeHistory> entity)
        {
	        entity.ToTable("sgtbl_NICodeHistory");

	        entity.HasKey(e => new { e.Reference, e.Priority })
		        .HasName("PrimaryKey");

	        // Both key columns default to 0 in the database.
	        entity.Property(e => e.Reference).HasDefaultValueSql("0");

	        entity.Property(e => e.Priority).HasDefaultValueSql("0");

	        entity.Property(e => e.NicatDate).HasColumnName("NICatDate");

	        entity.Property(e => e.Nicategory)
		        .IsRequired()
		        .HasColumnName("NICategory")
		        .HasMaxLength(50);

	        // ConOutFlag is a required bit column whose database default is the literal No, not
	        // the 0 used for the other bit columns here.
	        entity.Property(e => e.ConOutFlag)
		        .IsRequired()
		        .HasColumnType("bit")
		        .HasDefaultValueSql("No");
        }
    }
}
