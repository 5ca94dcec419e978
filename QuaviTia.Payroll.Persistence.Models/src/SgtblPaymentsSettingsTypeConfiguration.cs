/*
 * Maps the payments settings entity onto sgtbl_PaymentsSettings for Entity Framework Core, setting
 * column names, bit store types, database defaults and the sizes of two identifier strings.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblPaymentsSettingsTypeConfiguration : IEntityTypeConfiguration<SgtblPaymentsSettings>
    {
        public void Configure(EntityTypeBuilder<SgtblPaymentsSettings> entity)
        {
            entity.ToTable("sgtbl_PaymentsSettings");

            // No HasKey call is made here, so EF's convention takes the property named Id as the
            // key, and HasColumnName keeps its column spelled ID.
            entity.Property(e => e.Id).HasColumnName("ID");

            // If an insert leaves either payment flag at its CLR default, EF omits the column and
            // the database stores 0.
            entity.Property(e => e.PaymentsEnabled)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("0");

            entity.Property(e => e.PayHmrcwithPayments)
                .IsRequired()
                .HasColumnName("PayHMRCWithPayments")
                .HasColumnType("bit")
                .HasDefaultValueSql("0");

            // Both identifier columns are capped at 32 characters.
            entity.Property(e => e.DatasetIdentifier).HasMaxLength(32);

            entity.Property(e => e.ResyncSuggested)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.Property(e => e.CompanyIdentifier).HasMaxLength(32);
        }
    }
}
