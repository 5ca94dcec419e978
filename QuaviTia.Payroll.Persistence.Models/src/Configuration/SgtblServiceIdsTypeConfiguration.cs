/*
 * Maps the service-id entity for EF Core as a keyless table, with tblServiceId generated by the
 * database, ServiceType as non-Unicode text of at most 25 characters, and LastUpdated defaulting
 * to server time.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models.Configuration
{
    public partial class SgtblServiceIdsTypeConfiguration : IEntityTypeConfiguration<SgtblServiceIds>
    {
        public void Configure(EntityTypeBuilder<SgtblServiceIds> entity)
        {
            entity.HasNoKey();

            // ValueGeneratedOnAdd means the database supplies this value, so EF Core never sets
            // it.
            entity.Property(e => e.tblServiceId)
                .IsRequired()
                .ValueGeneratedOnAdd();

            entity.Property(e => e.ServiceType)
                .IsRequired()
                .HasMaxLength(25)
                .IsUnicode(false)
                .HasDefaultValueSql("('')");

            entity.Property(e => e.LastUpdated)
                .IsRequired()
                .HasDefaultValueSql("(getdate())");
        }
    }
}
