/*
 * Maps SgtblCriteriaQuery onto sgtbl_CriteriaQuery, keyed on PrimaryKey. Name and Description are
 * capped at 50 characters, and neither is marked required.
 */
#nullable enable
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblCriteriaQueryTypeConfiguration : IEntityTypeConfiguration<SgtblCriteriaQuery>
    {
        public void Configure(EntityTypeBuilder<SgtblCriteriaQuery> entity)
        {
            entity.ToTable("sgtbl_CriteriaQuery");

            entity.HasKey(e => e.PrimaryKey)
                .HasName("PrimaryKey");

            // A SQL default makes EF Core treat the key as generated on add. An unset key is left
            // out of the INSERT and filled in by the database.
            entity.Property(e => e.PrimaryKey)
                .HasDefaultValueSql("0");

            entity.Property(e => e.Name).HasMaxLength(50);

            entity.Property(e => e.Description).HasMaxLength(50);
        }
    }
}
