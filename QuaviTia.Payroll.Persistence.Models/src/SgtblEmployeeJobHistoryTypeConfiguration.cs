/*
 * Maps the employee job history entity to its table, keyed on Instance plus Reference, and links
 * each row back to an employee details entity through Reference.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblEmployeeJobHistoryTypeConfiguration : IEntityTypeConfiguration<SgtblEmployeeJobHistory>
    {
        public void Configure(EntityTypeBuilder<SgtblEmployeeJobHistory> entity)
        { 
            entity.ToTable("sgtbl_EmployeeJobHistory");

            // Because the key is composite, one Reference can hold several history rows, each told
            // apart by Instance.
            entity.HasKey(e => new { e.Instance, e.Reference })
                .HasName("PrimaryKey");

            entity.HasIndex(e => e.CostCentre)
                .HasName("CostCentre");

            entity.HasIndex(e => e.Department)
                .HasName("Department");

            // This index name is the same as the foreign key constraint name set at the end of the
            // method.
            entity.HasIndex(e => e.Reference)
                .HasName("sgtbl_EmployeeDetailssgtbl_EmployeeJobHistory");

            entity.Property(e => e.Instance).HasDefaultValueSql("0");

            entity.Property(e => e.Reference).HasDefaultValueSql("0");

            entity.Property(e => e.JobTitle).HasMaxLength(32);

            entity.Property(e => e.Grade).HasMaxLength(32);

            entity.Property(e => e.FullTime).HasColumnType("bit");

            entity.Property(e => e.ContractedHours).HasDefaultValueSql("0");

            entity.Property(e => e.CostCentre).HasDefaultValueSql("0");

            entity.Property(e => e.CostCentreRef).HasMaxLength(3);

            entity.Property(e => e.Department).HasDefaultValueSql("0");

            entity.Property(e => e.DepartmentRef).HasMaxLength(3);

            entity.Property(e => e.NoticePeriod).HasMaxLength(50);

            entity.Property(e => e.EmploymentPeriod).HasMaxLength(50);

            entity.Property(e => e.EmpPeriodDuration).HasDefaultValueSql("0");

            // The column name is set explicitly because the table spells it SSPTerms, while the
            // property is spelled Sspterms.
            entity.Property(e => e.Sspterms)
                .HasColumnName("SSPTerms")
                .HasMaxLength(50);

            entity.Property(e => e.Sspdetails).HasColumnName("SSPDetails");

            entity.Property(e => e.YearlySalary).HasDefaultValueSql("0");

            entity.Property(e => e.EmpPeriodTimeScale).HasMaxLength(50);

            // Reference is both part of the primary key and the foreign key, so each history row
            // belongs to one details row, and that row's SgtblEmployeeJobHistory collection lists
            // all of its history rows.
            entity.HasOne(d => d.ReferenceNavigation)
                .WithMany(p => p.SgtblEmployeeJobHistory)
                .HasForeignKey(d => d.Reference)
                .HasConstraintName("sgtbl_EmployeeDetailssgtbl_EmployeeJobHistory");
        }
    }
}
