/*
 * Maps the SgtblPveexceptions entity onto the sgtbl_PVEExceptions table, keyed on Instance. It
 * caps the employee name and EmployeeNINumber columns at 50 characters and gives four properties a
 * database-side default of zero.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblPveexceptionsTypeConfiguration : IEntityTypeConfiguration<SgtblPveexceptions>
    {
        public void Configure(EntityTypeBuilder<SgtblPveexceptions> entity)
        {
            entity.ToTable("sgtbl_PVEExceptions");

            // The primary key constraint gets the fixed name PrimaryKey instead of a generated
            // one.
            entity.HasKey(e => e.Instance)
                .HasName("PrimaryKey");

            // A separate index named ID covers the same Instance column as the key.
            entity.HasIndex(e => e.Instance)
                .HasName("ID");

            entity.Property(e => e.EmployeeTitle).HasMaxLength(50);

            entity.Property(e => e.EmployeeForename).HasMaxLength(50);

            entity.Property(e => e.EmployeeSurname).HasMaxLength(50);

            // The column name is set explicitly because the property's casing, EmployeeNinumber,
            // differs from the column's.
            entity.Property(e => e.EmployeeNinumber)
                .HasColumnName("EmployeeNINumber")
                .HasMaxLength(50);

            entity.Property(e => e.Instance).HasDefaultValueSql("0");

            entity.Property(e => e.ExceptionType).HasDefaultValueSql("0");

            entity.Property(e => e.IssueNumber).HasDefaultValueSql("0");

            entity.Property(e => e.NoticeType).HasDefaultValueSql("0");
        }
    }
}
