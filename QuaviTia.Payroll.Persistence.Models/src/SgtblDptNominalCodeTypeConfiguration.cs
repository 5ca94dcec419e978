/*
 * Maps the nominal-code entity onto the sgtbl_DptNominalCode table for Entity Framework Core. It
 * names the primary key and the department index, and gives the numeric columns a database default
 * of 0.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblDptNominalCodeTypeConfiguration : IEntityTypeConfiguration<SgtblDptNominalCode>
    {
        public void Configure(EntityTypeBuilder<SgtblDptNominalCode> entity)
        {
            entity.ToTable("sgtbl_DptNominalCode");

            entity.HasKey(e => e.DeptNomReference)
                .HasName("PrimaryKey");

            entity.HasIndex(e => e.DepartmentNumber)
                .HasName("DepartmentNumber");

            // Each of these defaults is used by the database only when an insert leaves the column
            // out, so such rows get 0 rather than null.
            entity.Property(e => e.Adjust).HasDefaultValueSql("0");

            entity.Property(e => e.DepartmentNumber).HasDefaultValueSql("0");

            // HasColumnName overrides the property name, so EmployerNic, Smp and Ssp map to the
            // upper-case column names given here.
            entity.Property(e => e.EmployerNic)
                .HasColumnName("EmployerNIC")
                .HasDefaultValueSql("0");

            entity.Property(e => e.EmployerPensn).HasDefaultValueSql("0");

            entity.Property(e => e.Smp)
                .HasColumnName("SMP")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Ssp)
                .HasColumnName("SSP")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Wages).HasDefaultValueSql("0");
        }
    }
}
