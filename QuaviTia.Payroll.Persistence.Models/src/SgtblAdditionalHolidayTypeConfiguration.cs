/*
 * Maps SgtblAdditionalHoliday to sgtbl_AdditionalHoliday. It is keyed by HolReference and
 * ServicePeriod, and its three columns default to 0 in the database. HolReference is a foreign key
 * to the principal that holds the SgtblAdditionalHoliday collection.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage;

namespace QuaviTia.Payroll.Persistence.Models {
    internal class SgtblAdditionalHolidayTypeConfiguration : IEntityTypeConfiguration<SgtblAdditionalHoliday>
    {
        public void Configure(EntityTypeBuilder<SgtblAdditionalHoliday> entity)
        {
            entity.ToTable("sgtbl_AdditionalHoliday");

            // For example, HolReference 5 can have one row for ServicePeriod 1 and another for
            // ServicePeriod 2, but not two rows for the same period.
            entity.HasKey(e => new { e.HolReference, e.ServicePeriod })
                .HasName("PrimaryKey");

            // The index and the foreign-key constraint below share this name, and both cover the
            // HolReference column.
            entity.HasIndex(e => e.HolReference)
                .HasName("sgtbl_HolidaySchemesgtbl_AdditionalHoliday");

            entity.Property(e => e.HolReference).HasDefaultValueSql("0");

            entity.Property(e => e.ServicePeriod).HasDefaultValueSql("0");

            entity.Property(e => e.AdditionalUnits).HasDefaultValueSql("0");

            entity.HasOne(d => d.HolReferenceNavigation)
                .WithMany(p => p.SgtblAdditionalHoliday)
                .HasForeignKey(d => d.HolReference)
                .HasConstraintName("sgtbl_HolidaySchemesgtbl_AdditionalHoliday");
        }
    }
}
