/*
 * Maps the student loan plan type entity onto the sgtbl_StudentLoanPlanType table for Entity
 * Framework Core, keyed on Reference. Its unique Slrtype column is the principal key that the
 * student loan rates configuration points its foreign key at.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblStudentLoanPlanTypeTypeConfiguration : IEntityTypeConfiguration<SgtblStudentLoanPlanType>
    {
        public void Configure(EntityTypeBuilder<SgtblStudentLoanPlanType> entity)
        {
            entity.HasKey(e => e.Reference)
                .HasName("PrimaryKey");

            entity.ToTable("sgtbl_StudentLoanPlanType");

            // Because this index is unique, Slrtype can act as an alternate key for rate rows, and
            // the database rejects a duplicate plan code.
            entity.HasIndex(e => e.Slrtype)
                .HasName("PlanReference")
                .IsUnique();

            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            entity.Property(e => e.Slrtype)
                .HasColumnName("SLRType")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SlrtypeDescription)
                .HasColumnName("SLRTypeDescription")
                .HasMaxLength(50);

            entity.Property(e => e.SlrtypeEffectiveFromDate).HasColumnName("SLRTypeEffectiveFromDate");

            entity.Property(e => e.SlrtypeEndDate).HasColumnName("SLRTypeEndDate");
        }
    }
}
