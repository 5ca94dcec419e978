/*
 * Maps SgtblAbsenceHistory to sgtbl_AbsenceHistory. It sets a three-part key, indexes on start
 * date and reference, text lengths and SQL defaults, and stores Hourly as bit. Reference is also a
 * foreign key to the principal that holds the SgtblAbsenceHistory collection.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage;

namespace QuaviTia.Payroll.Persistence.Models {
    internal class SgtblAbsenceHistoryTypeConfiguration : IEntityTypeConfiguration<SgtblAbsenceHistory>
    {
        public void Configure(EntityTypeBuilder<SgtblAbsenceHistory> entity)
        {
            entity.ToTable("sgtbl_AbsenceHistory");

            // HalfDayType is part of the key, so one Reference can hold two rows for the same
            // AbsStartDate when their HalfDayType values differ.
            entity.HasKey(e => new { e.Reference, e.AbsStartDate, e.HalfDayType })
                .HasName("PrimaryKey");

            entity.HasIndex(e => e.AbsStartDate)
                .HasName("AbsStartDate");

            entity.HasIndex(e => e.Reference)
                .HasName("Reference");

            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            entity.Property(e => e.AbsenceType).HasMaxLength(30);

            entity.Property(e => e.HalfDayType).HasDefaultValueSql("0");

            entity.Property(e => e.AbsCategory).HasDefaultValueSql("0");

            // The maximum length of 1 matches the one-character literal used as the database
            // default.
            entity.Property(e => e.DiaryChar)
                .HasMaxLength(1)
                .HasDefaultValueSql("\"U\"");

            entity.Property(e => e.Narrative).HasMaxLength(30);

            entity.Property(e => e.NoOfDays).HasDefaultValueSql("0");

            entity.Property(e => e.NumberOfHours).HasDefaultValueSql("0");

            entity.Property(e => e.Hourly).HasColumnType("bit");

            // Reference is a key part, so it cannot be null, and the constraint only accepts rows
            // whose Reference matches an existing principal.
            entity.HasOne(d => d.ReferenceNavigation)
                .WithMany(p => p.SgtblAbsenceHistory)
                .HasForeignKey(d => d.Reference)
                .HasConstraintName("{A8110995-6104-49FF-858E-A11B05263EA9}");
        }
    }
}
