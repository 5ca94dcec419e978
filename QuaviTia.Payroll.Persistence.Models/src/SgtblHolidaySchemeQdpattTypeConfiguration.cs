/*
 * Maps SgtblHolidaySchemeQdpatt to sgtbl_HolidaySchemeQDPatt, keyed by Reference plus
 * PriorityOrder, so one Reference can hold several ordered patterns.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

#nullable disable

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblHolidaySchemeQdpattTypeConfiguration : IEntityTypeConfiguration<SgtblHolidaySchemeQdpatt>
    {
        public void Configure(EntityTypeBuilder<SgtblHolidaySchemeQdpatt> entity)
        {
            entity.ToTable("sgtbl_HolidaySchemeQDPatt");

            entity.HasKey(e => new { e.Reference, e.PriorityOrder })
                .HasName("PrimaryKey");

            entity.HasIndex(e => e.Reference)
                .HasName("Reference");

            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            entity.Property(e => e.PriorityOrder).HasDefaultValueSql("0");

            // The column is required and NOT NULL, and its seven-character default exactly fills
            // the maximum length.
            entity.Property(e => e.SunToSatPattern)
                .IsRequired()
                .HasMaxLength(7)
                .HasDefaultValueSql("\"NQQQQQN\"");
        }        
    }
}
