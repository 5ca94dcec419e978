/*
 * Maps the data transfer history entity onto its table, with a string key the caller supplies and
 * database defaults for the two action fields.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models;

internal class SgtblCompanyDataTransferHistoryTypeConfiguration : IEntityTypeConfiguration<SgtblCompanyDataTransferHistory>
{
    public void Configure(EntityTypeBuilder<SgtblCompanyDataTransferHistory> entity)
    {
        entity.ToTable("sgtbl_CompanyDataTransferHistory");

        // Because of ValueGeneratedNever, the caller must assign Id, up to 38 characters, before
        // inserting.
        entity.Property(e => e.Id)
            .HasMaxLength(38)
            .IsRequired()
            .ValueGeneratedNever()
            .HasColumnName("ID");

        // An unset value is left out of the insert, and the database fills in 0.
        entity.Property(e => e.ActionCategory)
            .HasDefaultValueSql("0");

        entity.Property(e => e.ActionType)
            .HasDefaultValueSql("0");
    }
}
