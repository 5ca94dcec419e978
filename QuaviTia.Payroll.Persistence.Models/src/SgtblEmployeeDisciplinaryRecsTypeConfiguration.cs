/*
 * Maps the disciplinary-record entity onto the sgtbl_EmployeeDisciplinaryRecs table for Entity
 * Framework Core. It sets a two-column key, an index, column defaults and text lengths, and a
 * many-to-one link from each record to the employee-details entity through Reference.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblEmployeeDisciplinaryRecsTypeConfiguration : IEntityTypeConfiguration<SgtblEmployeeDisciplinaryRecs>
    {
        public void Configure(EntityTypeBuilder<SgtblEmployeeDisciplinaryRecs> entity)
        {
            entity.ToTable("sgtbl_EmployeeDisciplinaryRecs");

            // The key is the pair, so one Reference can appear on many rows, each told apart by
            // Instance.
            entity.HasKey(e => new { e.Instance, e.Reference })
                .HasName("PrimaryKey");

            // This index name matches the foreign-key constraint name below, and both are built on
            // Reference.
            entity.HasIndex(e => e.Reference)
                .HasName("sgtbl_EmployeeDetailssgtbl_EmployeeDisciplinaryRecords");

            // With a SQL default, EF Core leaves the column out of an insert when the property
            // still holds its CLR default, and the database supplies 0.
            entity.Property(e => e.Instance).HasDefaultValueSql("0");

            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            entity.Property(e => e.ActionTaken).HasMaxLength(32);

            entity.Property(e => e.FollowUpAction).HasMaxLength(32);

            entity.Property(e => e.Reason).HasMaxLength(32);

            entity.HasOne(d => d.ReferenceNavigation)
                .WithMany(p => p.SgtblEmployeeDisciplinaryRecs)
                .HasForeignKey(d => d.Reference)
                .HasConstraintName("sgtbl_EmployeeDetailssgtbl_EmployeeDisciplinaryRecords");
        }
    }
}
