/*
 * Maps PdxPensionSchemes to PDX_PensionSchemes, with named indexes on PensionReference and
 * PensionUid; Id is the key by convention because no HasKey is set.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage;

namespace QuaviTia.Payroll.Persistence.Models {
    internal class PdxPensionSchemesTypeConfiguration : IEntityTypeConfiguration<PdxPensionSchemes>
    {
        public void Configure(EntityTypeBuilder<PdxPensionSchemes> entity)
        {
            entity.ToTable("PDX_PensionSchemes");

            entity.HasIndex(e => e.PensionReference)
                .HasName("PensionReference");

            entity.HasIndex(e => e.PensionUid)
                .HasName("PensionUID");

            entity.Property(e => e.Id).HasColumnName("ID");

            // A SQL default makes EF leave the column out of an insert while the property still
            // holds its CLR default, so the database fills in 0.
            entity.Property(e => e.PensionReference).HasDefaultValueSql("0");

            entity.Property(e => e.PensionUid)
                .HasColumnName("PensionUID")
                .HasMaxLength(36);
        }
    }
}
