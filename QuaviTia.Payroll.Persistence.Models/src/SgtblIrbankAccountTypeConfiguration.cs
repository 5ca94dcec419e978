/*
 * Maps the SgtblIrbankAccount entity onto the sgtbl_IRBankAccount table, adding two lookup indexes
 * and capping text column lengths; no key is set here, so EF Core's convention for a property
 * named Id applies.
 */
using Microsoft.EntityFrameworkCore;
#nullable disable
namespace QuaviTia.Payroll.Persistence.Models;

internal class SgtblIrbankAccountTypeConfiguration : IEntityTypeConfiguration<SgtblIrbankAccount>
{
    public void Configure(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder<SgtblIrbankAccount> entity)
    {
        entity.ToTable("sgtbl_IRBankAccount");

        // HasIndex without IsUnique creates a non-unique index, so several rows may share a
        // postcode or sort code.
        entity.HasIndex(e => e.Postcode).HasName("Postcode");

        entity.HasIndex(e => e.SortCode).HasName("SortCode");

        entity.Property(e => e.Id).HasColumnName("ID");
        entity.Property(e => e.OfficeName).HasMaxLength(25);
        entity.Property(e => e.SortCode).HasMaxLength(8);
        entity.Property(e => e.AccountNumber).HasMaxLength(8);
        entity.Property(e => e.AccountName).HasMaxLength(30);
        entity.Property(e => e.Address1).HasMaxLength(30);
        entity.Property(e => e.Address2).HasMaxLength(30);
        entity.Property(e => e.Address3).HasMaxLength(30);
        entity.Property(e => e.Address4).HasMaxLength(30);
        entity.Property(e => e.Address5).HasMaxLength(30);
        entity.Property(e => e.Postcode).HasMaxLength(8);
        entity.Property(e => e.Country).HasMaxLength(30);
    }
}
