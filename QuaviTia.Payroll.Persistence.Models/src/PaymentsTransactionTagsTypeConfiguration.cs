/*
 * Maps PaymentsTransactionTags to Payments_TransactionTags as a link between transactions and
 * tags. It sets a composite key on the pair, one index per side and two foreign keys. The tag
 * foreign key targets the tag's own key. The transaction foreign key targets the principal's Uuid
 * instead of its primary key.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage;

namespace QuaviTia.Payroll.Persistence.Models {
    internal class PaymentsTransactionTagsTypeConfiguration : IEntityTypeConfiguration<PaymentsTransactionTags>
    {
        public void Configure(EntityTypeBuilder<PaymentsTransactionTags> entity)
        {
            entity.ToTable("Payments_TransactionTags");

            // With this key each tag can appear at most once per transaction, while a transaction
            // may carry many tags and a tag may sit on many transactions.
            entity.HasKey(e => new { e.TransactionId, e.TagId })
                .HasName("PrimaryKey");

            // Each of these indexes reuses the name of the foreign-key constraint declared below
            // on the same column.
            entity.HasIndex(e => e.TagId)
                .HasName("{CA28105E-8773-4844-8FF1-A63FE3C65E9B}");

            entity.HasIndex(e => e.TransactionId)
                .HasName("{21ED0B56-F127-45D9-A382-A2A02924ABD0}");

            entity.Property(e => e.TransactionId)
                .HasColumnName("TransactionID")
                .HasMaxLength(32);

            entity.Property(e => e.TagId)
                .HasColumnName("TagID")
                .HasDefaultValueSql("0");

            entity.HasOne(d => d.Tag)
                .WithMany(p => p.PaymentsTransactionTags)
                .HasForeignKey(d => d.TagId)
                .HasConstraintName("{CA28105E-8773-4844-8FF1-A63FE3C65E9B}");

            // HasPrincipalKey makes TransactionId hold the principal's Uuid, so EF treats Uuid as
            // an alternate key on that side.
            entity.HasOne(d => d.Transaction)
                .WithMany(p => p.PaymentsTransactionTags)
                .HasPrincipalKey(p => p.Uuid)
                .HasForeignKey(d => d.TransactionId)
                .HasConstraintName("{21ED0B56-F127-45D9-A382-A2A02924ABD0}");
        }
    }
}
