/*
 * Maps the licence entity for EF Core as a keyless table, with four required columns that default
 * to zero in the database and a LastUpdated column that defaults to the server's current time.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models.Configuration
{
    public partial class SgtblProductLicencesTypeConfiguration : IEntityTypeConfiguration<SgtblProductLicences>
    {
        public void Configure(EntityTypeBuilder<SgtblProductLicences> entity)
        {
            entity.HasNoKey();

            // The SQL default is used only when an insert leaves this column out, for example a
            // row written outside EF Core.
            entity.Property(e => e.tblLicPayrollEmpCount)
                .IsRequired()
                .HasDefaultValueSql("((0))");

            entity.Property(e => e.tblLicAccountsBookLim)
                .IsRequired()
                .HasDefaultValueSql("((0))");

            entity.Property(e => e.tblLicAccountsBodyLim)
                .IsRequired()
                .HasDefaultValueSql("((0))");

            entity.Property(e => e.LastUpdated)
                .IsRequired()
                .HasDefaultValueSql("(getdate())");

            entity.Property(e => e.LicPayrollAnalysis)
                .IsRequired()
                .HasDefaultValueSql("((0))");
        }
    }
}
