/*
 * Maps PaymentsTransaction to Payments_Transaction. It sets a composite key of Uuid and
 * CreditorId, named indexes on the lookup columns, and column names and lengths. It also declares
 * foreign keys to a batch reference, a creditor and a creditor bank account. Uuid also gets a
 * unique index, so it identifies a row by itself even though the key has two parts.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage;

namespace QuaviTia.Payroll.Persistence.Models {
    internal class PaymentsTransactionTypeConfiguration : IEntityTypeConfiguration<PaymentsTransaction>
    {
        public void Configure(EntityTypeBuilder<PaymentsTransaction> entity)
        {
            entity.ToTable("Payments_Transaction");

            // For example, two rows with the same CreditorId and different Uuid values are
            // allowed, but the unique index on Uuid below rejects the same Uuid under two
            // creditors.
            entity.HasKey(e => new { e.Uuid, e.CreditorId })
                .HasName("PrimaryKey");

            entity.HasIndex(e => e.BatchReferenceId)
                .HasName("BatchReferenceID");

            entity.HasIndex(e => e.CreditorBankAccountId)
                .HasName("CreditorBankAccountID");

            entity.HasIndex(e => e.CreditorId)
                .HasName("CreditorID");

            entity.HasIndex(e => e.CurrencyCode)
                .HasName("CurrencyCode");

            entity.HasIndex(e => e.DateToBePaid)
                .HasName("DateToBePaid");

            // Uniqueness here is what lets other entities point at a transaction by Uuid alone
            // through HasPrincipalKey.
            entity.HasIndex(e => e.Uuid)
                .HasName("UUID")
                .IsUnique();

            entity.Property(e => e.Uuid)
                .HasColumnName("UUID")
                .HasMaxLength(32);

            entity.Property(e => e.CreditorId)
                .HasColumnName("CreditorID")
                .HasMaxLength(32);

            entity.Property(e => e.CreditorBankAccountId)
                .HasColumnName("CreditorBankAccountID")
                .HasMaxLength(32);

            entity.Property(e => e.BatchReferenceId).HasColumnName("BatchReferenceID");

            entity.Property(e => e.TransactionNote).HasMaxLength(255);

            // IsRequired makes the column reject null, and the column type bit stores the flag as
            // a single bit.
            entity.Property(e => e.IsMessageSuppressed)
                .IsRequired()
                .HasColumnType("bit")
                .HasDefaultValueSql("No");

            entity.HasOne(d => d.BatchReference)
                .WithMany(p => p.PaymentsTransaction)
                .HasForeignKey(d => d.BatchReferenceId)
                .HasConstraintName("{1DEC4B49-1366-4388-AFD1-FC2A1AFFCE94}");

            entity.HasOne(d => d.Creditor)
                .WithMany(p => p.PaymentsTransaction)
                .HasForeignKey(d => d.CreditorId)
                .HasConstraintName("{99E29179-6020-4534-B931-E369C2D2DC98}");

            // This foreign key points at the bank account's Uuid instead of its primary key. It is
            // the only relationship here given a cascade rule: deleting a bank account also
            // deletes the transactions that reference it. The other two relationships keep EF's
            // default delete behaviour.
            entity.HasOne(d => d.CreditorBankAccount)
                .WithMany(p => p.PaymentsTransaction)
                .HasPrincipalKey(p => p.Uuid)
                .HasForeignKey(d => d.CreditorBankAccountId)
                .OnDelete(DeleteBehavior.Cascade)
                .HasConstraintName("{E7B973CA-0F78-4076-AF70-9D021975C212}");
        }
    }
}
