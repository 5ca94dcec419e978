/*
 * Maps the employee picture entity to the sgtbl_EmployeePicture table for Entity Framework Core.
 * Its key Reference is also the foreign key of a one-to-one link to the entity reached through
 * ReferenceNavigation, so each picture row shares its key value with that row.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

// ReSharper disable once CheckNamespace
namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblEmployeePictureTypeConfiguration
        : IEntityTypeConfiguration<SgtblEmployeePicture>
    {
        public void Configure(EntityTypeBuilder<SgtblEmployeePicture> entity)
        {
            entity.ToTable("sgtbl_EmployeePicture");

            entity.HasKey(e => e.Reference)
                .HasName("PrimaryKey");

            entity.HasIndex(e => e.Reference)
                .HasName("sgtbl_EmployeePersonalsgtbl_EmployeePicture")
                .IsUnique();

            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            entity.Property(e => e.Picture).HasMaxLength(255);

            // The unique index above and this foreign-key constraint share one name.
            entity.HasOne(d => d.ReferenceNavigation)
                .WithOne(p => p.SgtblEmployeePicture)
                .HasForeignKey<SgtblEmployeePicture>(d => d.Reference)
                .HasConstraintName("sgtbl_EmployeePersonalsgtbl_EmployeePicture");
        }
    }
}
