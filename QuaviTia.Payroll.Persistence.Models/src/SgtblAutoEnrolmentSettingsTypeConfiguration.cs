/*
 * Maps SgtblAutoEnrolmentSettings rows onto sgtbl_AutoEnrolmentSettings. It renames two columns
 * whose spelling differs from the property names, caps the contact text columns, and gives
 * database defaults to the postponement type and to two NOT NULL bit flags.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.Persistence.Models
{
    class SgtblAutoEnrolmentSettingsTypeConfiguration : IEntityTypeConfiguration<SgtblAutoEnrolmentSettings>
    {
        public void Configure(EntityTypeBuilder<SgtblAutoEnrolmentSettings> entity)
        {
            entity.ToTable("sgtbl_AutoEnrolmentSettings");

            // No key is configured here, so EF Core's convention takes the property named Id as
            // the key; this line only maps it to the column ID.
            entity.Property(e => e.Id)?.HasColumnName("ID");

            entity.Property(e => e.TprstagingDate)?.HasColumnName("TPRStagingDate");

            entity.Property(e => e.StagingDatePostponementType)
                    .HasDefaultValueSql("0");

            // Max lengths set the column size in the schema; EF Core does not check them before
            // saving, so the database decides what happens to longer values.
            entity.Property(e => e.LetterCode).HasMaxLength(10);

            entity.Property(e => e.ContactSurname).HasMaxLength(30);

            entity.Property(e => e.ContactForename).HasMaxLength(30);

            entity.Property(e => e.ContactJobTitle).HasMaxLength(50);

            entity.Property(e => e.ContactAddress1).HasMaxLength(30);

            entity.Property(e => e.ContactAddress2).HasMaxLength(30);

            entity.Property(e => e.ContactAddress3).HasMaxLength(30);

            entity.Property(e => e.ContactAddress4).HasMaxLength(30);

            entity.Property(e => e.ContactAddress5).HasMaxLength(30);

            entity.Property(e => e.ContactPostcode).HasMaxLength(8);

            entity.Property(e => e.ContactEmailAddress).HasMaxLength(255);

            entity.Property(e => e.ContactTelephone).HasMaxLength(30);

            entity.Property(e => e.AutoenrolmentActivated)
                    .IsRequired()
                    .HasColumnType("bit")
                    .HasDefaultValueSql("No");

            entity.Property(e => e.PhasingUserConfirmed)
                    .IsRequired()
                    .HasColumnType("bit")
                    .HasDefaultValueSql("No");
        }
    }
}
