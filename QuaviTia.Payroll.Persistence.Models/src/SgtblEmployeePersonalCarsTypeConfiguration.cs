/*
 * Maps the employee personal car entity onto sgtbl_EmployeePersonalCars for Entity Framework Core.
 * Each car links to an employee through Reference, and its descriptive text columns are capped at
 * 30 characters.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.Persistence.Models
{
    class SgtblEmployeePersonalCarsTypeConfiguration : IEntityTypeConfiguration<SgtblEmployeePersonalCars>
    {
        public void Configure(EntityTypeBuilder<SgtblEmployeePersonalCars> entity)
        {
            entity.ToTable("sgtbl_EmployeePersonalCars");

            // The key puts Instance first and Reference second. The separate Reference index
            // therefore serves lookups of one employee's cars, which the key's index cannot do on
            // its second column alone.
            entity.HasKey(e => new { e.Instance, e.Reference })
                .HasName("PrimaryKey");

            entity.HasIndex(e => e.Reference)
                .HasName("sgtbl_EmployeeDetailssgtbl_EmployeePersonalCars");

            entity.Property(e => e.Instance).HasDefaultValueSql("0");

            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            entity.Property(e => e.Registration).HasMaxLength(30);

            entity.Property(e => e.Make).HasMaxLength(30);

            entity.Property(e => e.Model).HasMaxLength(30);

            entity.Property(e => e.Colour).HasMaxLength(30);

            // Reference is both part of the key and the foreign key to the employee, so a car row
            // cannot move to another employee without changing its key.
            entity.HasOne(d => d.ReferenceNavigation)
                .WithMany(p => p.SgtblEmployeePersonalCars)
                .HasForeignKey(d => d.Reference)
                .HasConstraintName("sgtbl_EmployeeDetailssgtbl_EmployeePersonalCars");
        }
    }
}
