/*
 * Maps SgtblHistDataFilter to sgtbl_HistDataFilter as a one-to-one dependent: Reference is both
 * its primary key and its foreign key to the principal reached through ReferenceNavigation. Range
 * columns come in From/To pairs. The To side of the cost centre, department and name ranges
 * defaults to ZZZ, while the From side has no default. The employee reference bounds, the payment
 * period, seven sort slots and their matching sort orders all default to 0.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

#nullable disable

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblHistDataFilterTypeConfiguration : IEntityTypeConfiguration<SgtblHistDataFilter>
    {
        public void Configure(EntityTypeBuilder<SgtblHistDataFilter> entity)
        {
            entity.ToTable("sgtbl_HistDataFilter");

            entity.HasKey(e => e.Reference)
                .HasName("PrimaryKey");

            // This unique index on Reference shares its name with the foreign-key constraint below
            // and allows at most one filter row per principal.
            entity.HasIndex(e => e.Reference)
                .HasName("sgtbl_UserNamessgtbl_HistDataFilter")
                .IsUnique();

            // With a SQL default, EF leaves a zero Reference out of the insert and the database
            // supplies 0, so the key has to be set explicitly to point at a real principal.
            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            entity.Property(e => e.CostCentreFrom).HasMaxLength(3);

            entity.Property(e => e.CostCentreTo)
                .HasMaxLength(3)
                .HasDefaultValueSql("\"ZZZ\"");

            entity.Property(e => e.DepartmentFrom).HasMaxLength(3);

            entity.Property(e => e.DepartmentTo)
                .HasMaxLength(3)
                .HasDefaultValueSql("\"ZZZ\"");

            entity.Property(e => e.EmpNameFrom).HasMaxLength(30);

            entity.Property(e => e.EmpNameTo)
                .HasMaxLength(30)
                .HasDefaultValueSql("\"ZZZ\"");

            entity.Property(e => e.EmpRefFrom).HasDefaultValueSql("0");

            entity.Property(e => e.EmpRefTo).HasDefaultValueSql("0");

            entity.Property(e => e.PaymentPeriod).HasDefaultValueSql("0");

            entity.Property(e => e.Sort1).HasDefaultValueSql("0");

            entity.Property(e => e.Sort2).HasDefaultValueSql("0");

            entity.Property(e => e.Sort3).HasDefaultValueSql("0");

            entity.Property(e => e.Sort4).HasDefaultValueSql("0");

            entity.Property(e => e.Sort5).HasDefaultValueSql("0");

            entity.Property(e => e.Sort6).HasDefaultValueSql("0");

            entity.Property(e => e.Sort7).HasDefaultValueSql("0");

            entity.Property(e => e.SortOrder1).HasDefaultValueSql("0");

            entity.Property(e => e.SortOrder2).HasDefaultValueSql("0");

            entity.Property(e => e.SortOrder3).HasDefaultValueSql("0");

            entity.Property(e => e.SortOrder4).HasDefaultValueSql("0");

            entity.Property(e => e.SortOrder5).HasDefaultValueSql("0");

            entity.Property(e => e.SortOrder6).HasDefaultValueSql("0");

            entity.Property(e => e.SortOrder7).HasDefaultValueSql("0");

            // The works number bounds are capped at three characters and, unlike the other text
            // ranges, have no default.
            entity.Property(e => e.WorksNoFrom).HasMaxLength(3);

            entity.Property(e => e.WorksNoTo).HasMaxLength(3);

            entity.HasOne(d => d.ReferenceNavigation)
                .WithOne(p => p.SgtblHistDataFilter)
                .HasForeignKey<SgtblHistDataFilter>(d => d.Reference)
                .HasConstraintName("sgtbl_UserNamessgtbl_HistDataFilter");
        }        
    }
}
