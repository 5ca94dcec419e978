/*
 * Maps the employee pattern entity to sgtbl_EmployeeQDPattern for Entity Framework Core. Here
 * Reference is only part of a composite key with PriorityOrder, so one principal row can own many
 * pattern rows, one per priority value. Each of those rows holds a day reference and a
 * seven-character pattern.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

// ReSharper disable once CheckNamespace
namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblEmployeeQdpatternTypeConfiguration
        : IEntityTypeConfiguration<SgtblEmployeeQdpattern>
    {
        public void Configure(EntityTypeBuilder<SgtblEmployeeQdpattern> entity)
        {
            entity.ToTable("sgtbl_EmployeeQDPattern");

            // The key order is Reference then PriorityOrder. A second row with the same pair, such
            // as (5, 1) twice, violates the key.
            entity.HasKey(e => new { e.Reference, e.PriorityOrder })
                .HasName("PrimaryKey");

            entity.HasIndex(e => e.PriorityOrder)
                .HasName("PriorityOrder");

            entity.HasIndex(e => e.Reference)
                .HasName("Reference");

            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            entity.Property(e => e.PriorityOrder).HasDefaultValueSql("0");

            entity.Property(e => e.QdayReference)
                .HasColumnName("QDayReference")
                .HasDefaultValueSql("0");

            // The inner quotes belong to the SQL default expression and delimit a seven-character
            // literal that fits the length cap. IsRequired keeps the column non-null.
            entity.Property(e => e.SunToSatPattern)
                .IsRequired()
                .HasDefaultValueSql("\"NQQQQQN\"")
                .HasMaxLength(7);

            // Many pattern rows point at one principal row through Reference, and the constraint
            // has an explicit name.
            entity.HasOne(d => d.ReferenceNavigation)
                .WithMany(p => p.SgtblEmployeeQdpattern)
                .HasForeignKey(d => d.Reference)
                .HasConstraintName("{1889E4CF-9BD0-4418-A66C-3C84B06AC840}");
        }
    }
}
