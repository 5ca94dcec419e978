/*
 * Maps PaymentsPostalAddress onto the Payments_PostalAddress table as a one-to-one companion of a
 * creditor. The creditor's own ID serves as the key, so each creditor has at most one address row.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    class PaymentsPostalAddressTypeConfiguration : IEntityTypeConfiguration<PaymentsPostalAddress>
    {
        public void Configure(EntityTypeBuilder<PaymentsPostalAddress> entity)
        {
            entity.ToTable("Payments_PostalAddress");

            entity.HasKey(e => e.CreditorId)
                .HasName("PrimaryKey");

            // The unique index covers the same column as the primary key, so it repeats the
            // one-address-per-creditor rule.
            entity.HasIndex(e => e.CreditorId)
                .HasName("CreditorID")
                .IsUnique();

            entity.HasIndex(e => e.PostalCode)
                .HasName("PostalCode");

            // ValueGeneratedNever means EF Core will not expect the database to create this key,
            // so CreditorId must be set before the row is inserted.
            entity.Property(e => e.CreditorId)
                .HasColumnName("CreditorID")
                .HasMaxLength(32)
                .ValueGeneratedNever();

            entity.Property(e => e.Address1).HasMaxLength(255);

            entity.Property(e => e.Address2).HasMaxLength(255);

            entity.Property(e => e.Address3).HasMaxLength(255);

            entity.Property(e => e.Address4).HasMaxLength(255);

            entity.Property(e => e.BuildingName).HasMaxLength(255);

            entity.Property(e => e.BuildingNumber).HasMaxLength(255);

            entity.Property(e => e.City).HasMaxLength(255);

            entity.Property(e => e.Country).HasMaxLength(255);

            entity.Property(e => e.FlatNumber).HasMaxLength(255);

            // In a one-to-one link, the generic HasForeignKey names PaymentsPostalAddress as the
            // dependent side, so the address points at the creditor and not the other way round.
            entity.HasOne(d => d.Creditor)
                .WithOne(p => p.PaymentsPostalAddress)
                .HasForeignKey<PaymentsPostalAddress>(d => d.CreditorId)
                .HasConstraintName("{FBFA4D45-FB7C-4DEE-AC93-364A11E27567}");
        }
    }
}
