/*
 * Maps the product instance entity for EF Core as a keyless table, setting which columns are
 * required, how long the non-Unicode text columns may be and the SQL defaults the database fills
 * in when an insert leaves them out.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models.Configuration
{
    public partial class SgtblProductInstancesTypeConfiguration : IEntityTypeConfiguration<SgtblProductInstances>
    {
        public void Configure(EntityTypeBuilder<SgtblProductInstances> entity)
        {
            // With no key, EF Core does not track these rows, so they are read through queries but
            // are not inserted or updated by SaveChanges.
            entity.HasNoKey();

            entity.Property(e => e.tblProductInstanceId)
                .IsRequired()
                .ValueGeneratedOnAdd();

            entity.Property(e => e.InstanceType)
                .IsRequired()
                .HasMaxLength(25)
                .IsUnicode(false)
                .HasDefaultValueSql("('')");

            entity.Property(e => e.ProductInstanceDescr)
                .IsRequired()
                .HasMaxLength(50)
                .IsUnicode(false)
                .HasDefaultValueSql("('')");

            entity.Property(e => e.ProductInstanceVersion)
                .IsRequired()
                .HasMaxLength(6)
                .IsUnicode(false)
                .HasDefaultValueSql("('')");

            // getdate() uses the SQL Server clock at insert time, not the application's clock.
            entity.Property(e => e.LastUpdated)
                .IsRequired()
                .HasDefaultValueSql("(getdate())");
        }
    }
}
