/*
 * Maps system settings onto sgtbl_SystemSettings: database identity, encryption and bureau flags,
 * program type, serial number, and a major, minor and build version. The indexes on DatabaseId and
 * VersionMajor are not unique, and the key comes from the Id convention.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblSystemSettingsTypeConfiguration : IEntityTypeConfiguration<SgtblSystemSettings>
    {
        public void Configure(EntityTypeBuilder<SgtblSystemSettings> entity)
        {
            entity.ToTable("sgtbl_SystemSettings");

            entity.HasIndex(e => e.DatabaseId)
                .HasName("DatabaseID");

            entity.HasIndex(e => e.VersionMajor)
                .HasName("VersionMajor");

            entity.Property(e => e.Id)
                .HasColumnName("ID");

            // The required bit flags in this table take the SQL default No rather than 0, unlike
            // the numeric columns below.
            entity.Property(e => e.DatabaseEncrypted)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.DatabaseId)
                .HasColumnName("DatabaseID")
                .HasDefaultValueSql("0");

            entity.Property(e => e.IsBureauBackup)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.ProgramType).HasDefaultValueSql("0");

            entity.Property(e => e.SerialNumber).HasMaxLength(7);

            entity.Property(e => e.EncryptionRequired).HasColumnType("bit");

            entity.Property(e => e.Synchronisation).HasDefaultValueSql("0");

            entity.Property(e => e.VersionBuild).HasDefaultValueSql("0");

            // Each version part defaults to 0, so a row inserted without them stores 0 in each
            // column.
            entity.Property(e => e.VersionMajor).HasDefaultValueSql("0");

            entity.Property(e => e.VersionMinor).HasDefaultValueSql("0");
        }
    }
}
