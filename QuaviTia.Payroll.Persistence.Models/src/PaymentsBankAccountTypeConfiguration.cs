/*
 * Maps the PaymentsBankAccount entity onto the Payments_BankAccount table for Entity Framework
 * Core. Configure receives the entity's builder and records on it the key, indexes, column names,
 * length limits, a database default and the link to a creditor.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    class PaymentsBankAccountTypeConfiguration : IEntityTypeConfiguration<PaymentsBankAccount>
    {
        public void Configure(EntityTypeBuilder<PaymentsBankAccount> entity)
        {
            entity.ToTable("Payments_BankAccount");

            // The key pairs Uuid with CreditorId, but the unique index on Uuid alone means no two
            // rows may share a Uuid, even under different creditors.
            entity.HasKey(e => new { e.Uuid, e.CreditorId })
                .HasName("PrimaryKey");

            entity.HasIndex(e => e.CreditorId)
                .HasName("CreditorID");

            entity.HasIndex(e => e.CurrencyCode)
                .HasName("CurrencyCode");

            entity.HasIndex(e => e.SortCode)
                .HasName("SortCode");

            entity.HasIndex(e => e.Uuid)
                .HasName("UUID")
                .IsUnique();

            entity.Property(e => e.CreditorId)
                .HasColumnName("CreditorID")
                .HasMaxLength(32);

            entity.Property(e => e.AccountName).HasMaxLength(255);

            entity.Property(e => e.AccountNumber).HasMaxLength(8);

            entity.Property(e => e.SortCode).HasMaxLength(8);

            // The database fills in 0 when an insert does not supply this column.
            entity.Property(e => e.BankAccountType)
                .HasDefaultValueSql("0");

            entity.Property(e => e.Bic)
                .HasColumnName("BIC")
                .HasMaxLength(11);

            entity.Property(e => e.Iban)
                .HasColumnName("IBAN")
                .HasMaxLength(40);

            entity.Property(e => e.Country).HasMaxLength(255);

            entity.Property(e => e.BldSocNumber).HasMaxLength(255);

            // Each bank account belongs to one creditor through CreditorId, and one creditor can
            // hold many accounts; the constraint name is set here rather than generated.
            entity.HasOne(d => d.Creditor)
                .WithMany(p => p.PaymentsBankAccount)
                .HasForeignKey(d => d.CreditorId)
                .HasConstraintName("{E428BD73-1CF9-43A4-B4EB-6B22AE7612FB}");
        }
    }
}
