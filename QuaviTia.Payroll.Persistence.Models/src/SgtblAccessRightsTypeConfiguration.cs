/*
 * Maps SgtblAccessRights to sgtbl_AccessRights with one row per pair of user and access right. It
 * adds an index on each part and a foreign key from UserReference to the principal that holds the
 * SgtblAccessRights collection.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage;

namespace QuaviTia.Payroll.Persistence.Models {
    internal class SgtblAccessRightsTypeConfiguration : IEntityTypeConfiguration<SgtblAccessRights>
    {
        public void Configure(EntityTypeBuilder<SgtblAccessRights> entity)
        {
            entity.ToTable("sgtbl_AccessRights");

            entity.HasKey(e => new { e.UserReference, e.AccessRightReference })
                .HasName("PrimaryKey");

            // Although the name mentions a user, this index covers AccessRightReference.
            entity.HasIndex(e => e.AccessRightReference)
                .HasName("UserAccessReference");

            // This index reuses the name of the foreign-key constraint declared on the same column
            // below.
            entity.HasIndex(e => e.UserReference)
                .HasName("{4D405F98-088E-4556-B91F-F1EDDB29F0DD}");

            entity.Property(e => e.UserReference).HasDefaultValueSql("0");

            entity.Property(e => e.AccessRightReference).HasDefaultValueSql("0");

            entity.HasOne(d => d.UserReferenceNavigation)
                .WithMany(p => p.SgtblAccessRights)
                .HasForeignKey(d => d.UserReference)
                .HasConstraintName("{4D405F98-088E-4556-B91F-F1EDDB29F0DD}");
        }
    }
}
