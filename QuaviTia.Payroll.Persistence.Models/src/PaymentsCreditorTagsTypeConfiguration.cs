/*
 * Maps PaymentsCreditorTags onto Payments_CreditorTags, where each row links one creditor to one
 * tag, so creditors and tags relate many-to-many through this table. Each foreign key and its
 * index share one name.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace QuaviTia.Payroll.Persistence.Models
{
    class PaymentsCreditorTagsTypeConfiguration : IEntityTypeConfiguration<PaymentsCreditorTags>
    {
        public void Configure(EntityTypeBuilder<PaymentsCreditorTags> entity)
        {
            entity.ToTable("Payments_CreditorTags");

            // Because the key is the (CreditorId, TagId) pair, a creditor can carry a given tag
            // only once.
            entity.HasKey(e => new { e.CreditorId, e.TagId })
                .HasName("PrimaryKey");

            entity.HasIndex(e => e.CreditorId)
                .HasName("{11A8F27B-8963-486D-A1E0-9CCEE95C06B6}");

            entity.HasIndex(e => e.TagId)
                .HasName("{57EC469E-61F8-4F20-91B4-A9115499B1CD}");

            entity.Property(e => e.CreditorId)
                .HasColumnName("CreditorID")
                .HasMaxLength(32);

            // When an insert leaves TagId out, the database supplies 0, and that 0 must still
            // match an existing tag because of the foreign key below.
            entity.Property(e => e.TagId)
                .HasColumnName("TagID")
                .HasDefaultValueSql("0");

            // Deleting or re-keying a creditor or tag affects these link rows through the two
            // relationships that follow.
            entity.HasOne(d => d.Creditor)
                .WithMany(p => p.PaymentsCreditorTags)
                .HasForeignKey(d => d.CreditorId)
                .HasConstraintName("{11A8F27B-8963-486D-A1E0-9CCEE95C06B6}");

            entity.HasOne(d => d.Tag)
                .WithMany(p => p.PaymentsCreditorTags)
                .HasForeignKey(d => d.TagId)
                .HasConstraintName("{57EC469E-61F8-4F20-91B4-A9115499B1CD}");
        }
    }
}
