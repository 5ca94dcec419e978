/*
 * Maps mileage entries onto sgtbl_EmployeeCarMileage and ties each one to a single car detail row.
 * The key adds MileageDate and MileageInstance to the car key, so MileageInstance keeps apart
 * several entries on the same date.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblEmployeeCarMileageTypeConfiguration : IEntityTypeConfiguration<SgtblEmployeeCarMileage>
    {
        public void Configure(EntityTypeBuilder<SgtblEmployeeCarMileage> entity)
        {
            entity.ToTable("sgtbl_EmployeeCarMileage");

            entity.HasKey(e => new { e.Reference, e.CarRegn, e.Instance, e.MileageDate, e.MileageInstance })
                .HasName("PrimaryKey");

            entity.HasIndex(e => e.CarRegn)
                .HasName("CarRegn");

            // This index covers the three foreign key columns and has the same name as the
            // constraint below.
            entity.HasIndex(e => new { e.Reference, e.CarRegn, e.Instance })
                .HasName("{8F4F0301-4C14-48D0-AD53-DA0DBBA093F5}");

            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            entity.Property(e => e.CarRegn).HasMaxLength(10);

            entity.Property(e => e.Instance).HasDefaultValueSql("0");

            entity.Property(e => e.MileageInstance).HasDefaultValueSql("0");

            entity.Property(e => e.NoOfMiles).HasDefaultValueSql("0");

            entity.Property(e => e.Narrative).HasMaxLength(30);

            // The three foreign key columns match the car details key in order and type, so
            // CarRegn keeps the same 10-character limit. A mileage row needs an existing car row
            // with the same three values.
            entity.HasOne(d => d.SgtblEmployeeCarDetails)
                .WithMany(p => p.SgtblEmployeeCarMileage)
                .HasForeignKey(d => new { d.Reference, d.CarRegn, d.Instance })
                .HasConstraintName("{8F4F0301-4C14-48D0-AD53-DA0DBBA093F5}");
        }
    }
}
