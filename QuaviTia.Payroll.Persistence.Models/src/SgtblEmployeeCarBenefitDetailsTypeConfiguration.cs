/*
 * Maps the car benefit detail entity onto the sgtbl_EmployeeCarBenefitDetails table for EF Core.
 * It sets the table name, a four-part key, two single-column indexes, column lengths, renamed
 * columns and database-side defaults. EF Core calls Configure while it builds the model, so these
 * rules are in place before any query or save.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblEmployeeCarBenefitDetailsTypeConfiguration : IEntityTypeConfiguration<SgtblEmployeeCarBenefitDetails>
    {
        public void Configure(EntityTypeBuilder<SgtblEmployeeCarBenefitDetails> entity)
        {
            entity.ToTable("sgtbl_EmployeeCarBenefitDetails");

            // The key adds EndOfTaxYear to the car details key (Reference, CarRegn, Instance), so
            // each car instance has one row per tax year end, and a second row with the same four
            // values conflicts. No relationship to the car details table is declared in this
            // configuration.
            entity.HasKey(e => new { e.Reference, e.CarRegn, e.Instance, e.EndOfTaxYear })
                .HasName("PrimaryKey");

            entity.HasIndex(e => e.CarRegn)
                .HasName("CarRegn");

            entity.HasIndex(e => e.Reference)
                .HasName("Reference");

            // HasDefaultValueSql makes EF Core treat the value as generated on add. If the
            // property still holds its CLR default at insert, EF leaves the column out of the
            // INSERT, the database applies its default, and the stored value is read back.
            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            entity.Property(e => e.Instance).HasDefaultValueSql("0");

            entity.Property(e => e.Accessory).HasDefaultValueSql("0");

            entity.Property(e => e.ActualMileage).HasDefaultValueSql("0");

            entity.Property(e => e.Capital).HasDefaultValueSql("0");

            // Ten characters matches the CarRegn length in the other two car tables, where CarRegn
            // is also part of the key.
            entity.Property(e => e.CarRegn).HasMaxLength(10);

            entity.Property(e => e.CarClass1Ani)
                .HasColumnName("CarClass1ANI")
                .HasDefaultValueSql("0");

            entity.Property(e => e.CarRevisedCharge).HasDefaultValueSql("0");

            entity.Property(e => e.CarStandardCharge).HasDefaultValueSql("0");

            entity.Property(e => e.CashForegoneCar).HasDefaultValueSql("0");

            entity.Property(e => e.CashForegoneFuel).HasDefaultValueSql("0");

            entity.Property(e => e.DaysCarAvailable).HasDefaultValueSql("0");

            entity.Property(e => e.DaysCarInUse).HasDefaultValueSql("0");

            entity.Property(e => e.FuelClass1Ani)
                .HasColumnName("FuelClass1ANI")
                .HasDefaultValueSql("0");

            entity.Property(e => e.FuelCompanyProvdFlag)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.FuelReinstated)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.FuelRevisedCharge).HasDefaultValueSql("0");

            entity.Property(e => e.FuelStandardCharge).HasDefaultValueSql("0");

            entity.Property(e => e.PayrolledCar)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.ReimbtCar).HasDefaultValueSql("0");

            entity.Property(e => e.ReimbtFuel).HasDefaultValueSql("0");

            entity.Property(e => e.UnavailableDays).HasDefaultValueSql("0");

            entity.Property(e => e.UnavailableDaysEnd).HasDefaultValueSql("0");

            entity.Property(e => e.UnavailableDaysFuel).HasDefaultValueSql("0");

            entity.Property(e => e.UnavailableDaysStart).HasDefaultValueSql("0");
        }
    }
}
