/*
 * Maps the SgtblCompanyQdpattern entity onto the sgtbl_CompanyQDPattern table for EF Core. It is
 * keyed on QdayReference, and each configured column has a database-side default.
 */
#nullable enable
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblCompanyQdpatternTypeConfiguration : IEntityTypeConfiguration<SgtblCompanyQdpattern>
    {
        public void Configure(EntityTypeBuilder<SgtblCompanyQdpattern> entity)
        {
            entity.ToTable("sgtbl_CompanyQDPattern");

            entity.HasKey(e => e.QdayReference)
                .HasName("PrimaryKey");

            entity.Property(e => e.QdayReference)
                .HasColumnName("QDayReference")
                .HasDefaultValueSql("0");

            // Required and at most seven characters long. The default literal is also seven
            // characters, so a row filled from the default fits the limit.
            entity.Property(e => e.SunToSatPattern)
                .IsRequired()
                .HasMaxLength(7)
                .HasDefaultValueSql("\"NNNQNNN\"");
        }
    }
}
