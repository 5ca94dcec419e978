/*
 * Maps appraisal records onto sgtbl_EmployeeAppraisalRecords, keyed by Instance and Reference.
 * Each record links through Reference to a principal that holds them in
 * SgtblEmployeeAppraisalRecords.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblEmployeeAppraisalRecordsTypeConfiguration : IEntityTypeConfiguration<SgtblEmployeeAppraisalRecords>
    {
        public void Configure(EntityTypeBuilder<SgtblEmployeeAppraisalRecords> entity)
        {
            entity.ToTable("sgtbl_EmployeeAppraisalRecords");

            // Instance leads the key, so the separate Reference index below serves lookups of all
            // records for one Reference.
            entity.HasKey(e => new { e.Instance, e.Reference })
                .HasName("PrimaryKey");

            entity.HasIndex(e => e.Reference)
                .HasName("sgtbl_EmployeeDetailssgtbl_EmployeeAppraisalRecords");

            entity.Property(e => e.Instance).HasDefaultValueSql("0");

            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            // ReviewedBy gets a 32-character limit in the model.
            entity.Property(e => e.ReviewedBy).HasMaxLength(32);

            entity.HasOne(d => d.ReferenceNavigation)
                .WithMany(p => p.SgtblEmployeeAppraisalRecords)
                .HasForeignKey(d => d.Reference)
                .HasConstraintName("sgtbl_EmployeeDetailssgtbl_EmployeeAppraisalRecords");
        }
    }
}
