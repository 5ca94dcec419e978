/*
 * Maps the year-to-date pension totals entity onto sgtbl_EmployeePensionsYTDs for Entity Framework
 * Core, with one row per pension membership per tax year. The rows hang off sgtbl_EmployeePensions
 * through a three-column foreign key. That key and this foreign key must stay in step with the
 * pension entity's key.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.Persistence.Models
{
    class SgtblEmployeePensionsYtdsTypeConfiguration : IEntityTypeConfiguration<SgtblEmployeePensionsYtds>
    {
        public void Configure(EntityTypeBuilder<SgtblEmployeePensionsYtds> entity)
        {
            entity.ToTable("sgtbl_EmployeePensionsYTDs");

            // Adding EndOfTaxYear to the parent's three key columns lets one membership hold a
            // separate set of totals for each tax year. A second row for the same membership and
            // year would clash with the key.
            entity.HasKey(e => new { e.EmployeeRef, e.SchemeRef, e.JoinedScheme, e.EndOfTaxYear })
                .HasName("PrimaryKey");

            // This index covers the foreign key columns, so fetching all yearly totals for one
            // membership does not need a table scan.
            entity.HasIndex(e => new { e.EmployeeRef, e.SchemeRef, e.JoinedScheme })
                .HasName("sgtbl_EmployeePensionssgtbl_EmployeePensionsYTDs");

            entity.Property(e => e.EmployeeRef).HasDefaultValueSql("0");

            entity.Property(e => e.Apctd)
                .HasColumnName("APCTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.Avctd)
                .HasColumnName("AVCTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.EmployeeTd)
                .HasColumnName("EmployeeTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.EmployerApctd)
                .HasColumnName("EmployerAPCTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.EmployerTd)
                .HasColumnName("EmployerTD")
                .HasDefaultValueSql("0");

            entity.Property(e => e.SalarySacrificeTd)
                .HasColumnName("SalarySacrificeTD")
                .HasDefaultValueSql("0");

            // The foreign key lists EmployeeRef, SchemeRef and JoinedScheme in the same order as
            // the principal's key, because EF Core matches composite foreign key properties to the
            // principal key by position.
            entity.HasOne(d => d.SgtblEmployeePensions)
                .WithMany(p => p.SgtblEmployeePensionsYtds)
                .HasForeignKey(d => new { d.EmployeeRef, d.SchemeRef, d.JoinedScheme })
                .HasConstraintName("sgtbl_EmployeePensionssgtbl_EmployeePensionsYTDs");
        }
    }
}
