/*
 * Maps SgtblChildcareVoucherBands rows onto sgtbl_ChildcareVoucherBands, with numeric defaults of
 * 0 and a 30-character band description.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.Persistence.Models
{
    class SgtblChildcareVoucherBandsTypeConfiguration : IEntityTypeConfiguration<SgtblChildcareVoucherBands>
    {
        public void Configure(EntityTypeBuilder<SgtblChildcareVoucherBands> entity)
        {
            entity.ToTable("sgtbl_ChildcareVoucherBands");

            // Only Reference is in the key, so this configuration places no uniqueness rule on
            // BandIndex.
            entity.HasKey(e => e.Reference)
                    .HasName("PrimaryKey");

            entity.Property(e => e.Reference)
                    .HasDefaultValueSql("0");

            entity.Property(e => e.BandIndex)
                    .HasDefaultValueSql("0");

            entity.Property(e => e.BandDescription).HasMaxLength(30);

            entity.Property(e => e.MaxWeeklyAmount)
                    .HasDefaultValueSql("0");

            // IsRequired makes the column NOT NULL, and the default of 0 fills it when an insert
            // leaves the value out.
            entity.Property(e => e.OnlineUpdate)
                    .IsRequired()
                    .HasColumnType("bit")
                    .HasDefaultValueSql("0");
        }
    }
}
