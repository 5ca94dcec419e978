/*
 * Maps the SgtblForecast entity to the sgtbl_Forecast table with a four-column composite primary
 * key, two single-column secondary indexes, string length limits, explicit CC column names and
 * database defaults of 0 on several numeric columns.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

#nullable disable

namespace QuaviTia.Payroll.Persistence.Models
{
    internal class SgtblForecastTypeConfiguration : IEntityTypeConfiguration<SgtblForecast>
    {
        public void Configure(EntityTypeBuilder<SgtblForecast> entity)
        {
            entity.ToTable("sgtbl_Forecast");

            // Key column order is ByDepartment, EmployeeFilter, DeptCcref, PaymentReference; a row
            // is unique only on all four values together.
            entity.HasKey(e => new { e.ByDepartment, e.EmployeeFilter, e.DeptCcref, e.PaymentReference })
                .HasName("PrimaryKey");

            // The key index leads with ByDepartment, so these separate indexes serve lookups on
            // DeptCcref or PaymentReference alone.
            entity.HasIndex(e => e.DeptCcref)
                .HasName("DeptCCRef");

            entity.HasIndex(e => e.PaymentReference)
                .HasName("PaymentReference");

            entity.Property(e => e.ByDepartment).HasColumnType("bit");

            entity.Property(e => e.DeptCcref)
                .HasMaxLength(3)
                .HasColumnName("DeptCCRef");

            entity.Property(e => e.PaymentName).HasMaxLength(30);

            entity.Property(e => e.NameOfChange).HasMaxLength(30);

            entity.Property(e => e.DeptCcname)
                .HasMaxLength(30)
                .HasColumnName("DeptCCName");

            entity.Property(e => e.DeptCcuserDefRef)
                .HasMaxLength(50)
                .HasColumnName("DeptCCUserDefRef");

            entity.Property(e => e.EmployeeFilter).HasDefaultValueSql("0");

            entity.Property(e => e.PaymentReference).HasDefaultValueSql("0");

            entity.Property(e => e.AmountOfChange).HasDefaultValueSql("0");

            entity.Property(e => e.TypeOfChange).HasDefaultValueSql("0");
        }       
    }
}
